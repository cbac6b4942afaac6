using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BomEasySettingWizard
{
  /// <summary>
  /// 入力規則と文字列の分解の共通関数
  /// </summary>
  internal static class CommonUtil
  {
    /// <summary>
    /// サーバー名、または サーバー名\インスタンス名
    /// </summary>
    private static readonly Regex SqlServerPattern = new Regex(@"^[A-Za-z0-9_][A-Za-z0-9_.\-]*(\\[A-Za-z_][A-Za-z0-9_$#]*)?$");

    /// <summary>
    /// "host:port" を host と port に分ける。":" がなければ port は空文字列
    /// </summary>
    public static void HostPortParse(string hostPort, out string host, out string port)
    {
      int pos = hostPort.LastIndexOf(':');
      if (pos < 0)
      {
        host = hostPort;
        port = "";
        return;
      }
      host = hostPort.Substring(0, pos);
      port = hostPort.Substring(pos + 1);
    }

    /// <summary>
    /// 空白だけの入力は空とみなす
    /// </summary>
    public static bool IsTextBoxNotEmpty(TextBox textBox)
    {
      return 0 < textBox.Text.Trim().Length;
    }

    /// <summary>
    /// SQL Server の指定（サーバー名、省略可能な \インスタンス名）として正しいか
    /// </summary>
    public static bool IsValidateSQLServer(TextBox textBox)
    {
      return SqlServerPattern.IsMatch(textBox.Text.Trim());
    }
  }
}
