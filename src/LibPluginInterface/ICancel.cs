namespace LibPluginInterface
{
    /// <summary>
    /// ホストがキャンセルを伝えるページ
    /// </summary>
    public interface ICancel
    {
        void Cancel();
    }
}
