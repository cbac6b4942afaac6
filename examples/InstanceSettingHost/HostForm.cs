/*
 * Hosts one wizard page in a form so its settings can be imported from or exported to a folder.
 * The constructor docks the page's Content into panelContent, copies Title and SubTitle into the
 * labels, then calls the page's Load. Both buttons go through SelectFolder and then cast the page
 * to IFileImportExport, so the page passed in must also implement that interface or the click
 * throws.
 */
using System;
using System.Windows.Forms;
using LibPluginInterface;

namespace InstanceSettingHost
{
    /// <summary>
    /// ホストの役目だけをする画面：ページの表示、インポートとエクスポート
    /// </summary>
    public partial class HostForm : Form
    {
        private readonly IWizardPage _page;
        private readonly string _startFolder;

        public HostForm(IWizardPage page, string startFolder)
        {
            InitializeComponent();
            _page = page;
            _startFolder = startFolder;
            labelTitle.Text = page.Title;
            labelSubTitle.Text = page.SubTitle;
            // Fill docking makes the page follow panelContent, which is anchored on all four sides
            // and so grows with the form.
            page.Content.Dock = DockStyle.Fill;
            panelContent.Controls.Add(page.Content);
            page.Load();
        }

        /// <summary>
        /// 選択したフォルダー、キャンセルしたときは null
        /// </summary>
        private string SelectFolder()
        {
            using (var dialog = new FolderBrowserDialog())
            {
                if (_startFolder != null)
                {
                    dialog.SelectedPath = _startFolder;
                }
                // Cancel, or any result other than OK, gives null, which both click handlers treat
                // as "do nothing".
                return dialog.ShowDialog(this) == DialogResult.OK ? dialog.SelectedPath : null;
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            string folder = SelectFolder();
            if (folder == null)
            {
                return;
            }
            var importExport = (IFileImportExport)_page;
            importExport.ResetSetting();
            importExport.ImportFile(folder);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // IsValid is checked before anything else, so an invalid page is neither saved nor
            // offered a folder.
            if (!_page.IsValid)
            {
                return;
            }
            // Save runs before the folder dialog, so the page is saved even when the user then
            // cancels.
            _page.Save();
            string folder = SelectFolder();
            if (folder != null)
            {
                ((IFileImportExport)_page).ExportFile(folder);
            }
        }
    }
}
