namespace BomEasySettingWizard
{
  /// <summary>
  /// 共通の定数
  /// </summary>
  internal static class PubConstant
  {
    /// <summary>
    /// 文字列バッファのサイズ（4K 文字）
    /// </summary>
    public const int BUFF4KSIZE = 4096;
    /// <summary>
    /// 配列の要素数などに使う 256
    /// </summary>
    public const int BUFF256 = 256;
  }
}
