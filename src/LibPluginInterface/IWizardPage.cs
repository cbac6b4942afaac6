namespace LibPluginInterface
{
    using System.Windows.Forms;

    /// <summary>
    /// ホストのウィザードに表示されるページ
    /// </summary>
    public interface IWizardPage : ICancel
    {
        UserControl Content { get; }

        /// <summary>
        /// 入力規則の確認。false のときページを離れない
        /// </summary>
        bool IsValid { get; }

        /// <summary>
        /// ページに入るときに呼ばれる
        /// </summary>
        void Load();

        /// <summary>
        /// IsValid が true のあと、ページを離れるときに呼ばれる
        /// </summary>
        void Save();

        string SubTitle { get; }

        string Title { get; }
    }
}
