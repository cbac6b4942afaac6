namespace LibInstanceControl
{
    /// <summary>
    /// 編集で値を設定したページ。次の Load() では設定した値を残す
    /// </summary>
    public interface IEditInstance
    {
        bool IsEditInit { get; set; }
    }
}
