/*
 * Final wizard page with no input: Load, Save and Cancel do nothing and IsValid always returns
 * true, so the page only shows the completion title and subtitle taken from resources.
 */
namespace LibInstanceControl
{
    using System.Windows.Forms;
    using LibPluginInterface;

    /// <summary>
    /// ウィザードの最後のページ。入力はない
    /// </summary>
    public partial class CompleteControl : UserControl, IWizardPage
    {
        public CompleteControl()
        {
            InitializeComponent();
        }

        #region ICancel メンバ
        public void Cancel()
        {
        }
        #endregion

        #region IWizardPage メンバ
        public UserControl Content
        {
            get { return this; }
        }

        public bool IsValid
        {
            // There is nothing to check on this page, so it never blocks the wizard.
            get { return true; }
        }

        public void Load()
        {
        }

        public void Save()
        {
        }

        public string SubTitle
        {
            get { return Properties.Resources.CompleteSubTitle; }
        }

        public string Title
        {
            get { return Properties.Resources.CompleteTitle; }
        }
        #endregion
    }
}
