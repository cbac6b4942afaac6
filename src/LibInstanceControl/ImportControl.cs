/*
 * Keeps a list of up to 20 monitor template files for one instance. Add opens a multi-select file
 * dialog and passes the chosen paths to AddTemplates. AddTemplates reads the instance type from
 * the service page in the same wizard and checks each file against it through BomHelperWrap,
 * adding only files that match. Delete removes the selected rows after a Yes/No confirmation. Each
 * row keeps its full path in Tag, which ImportFiles reads back, and AttachInstanceWizard must be
 * called before AddTemplates.
 */
namespace LibInstanceControl
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using LibPluginInterface;
    using BomEasySettingWizard;

    /// <summary>
    /// インスタンスにインポートする監視テンプレート（.cab）の一覧
    /// </summary>
    public partial class ImportControl : UserControl, IWizardPage, IAttachInstanceWizard, IEditInstance
    {
        private static readonly LoggerEx _logger = (LoggerEx)NLog.LogManager.GetCurrentClassLogger(typeof(LoggerEx));
        /// <summary>
        /// 1 インスタンスに追加できるテンプレートの数
        /// </summary>
        private static readonly int MAX_TEMPLATE = 20;
        /// <summary>
        /// Set by AttachInstanceWizard; AddTemplates reads the service page through it, so the
        /// wizard must be attached first.
        /// </summary>
        protected InstanceWizard _instanceWizard;

        public ImportControl()
        {
            InitializeComponent();
            listViewTemplates.View = View.Details;
            listViewTemplates.Columns.Add(Properties.Resources.ColumTitleName, 120, HorizontalAlignment.Left);
            listViewTemplates.Columns.Add(Properties.Resources.ColumTitleImportPath, 270, HorizontalAlignment.Left);
            _logger.AttachLogging(this.Controls);
        }

        /// <summary>
        /// テンプレートのパス。null にはならない。設定は確認なしで一覧を置き換える
        /// </summary>
        public string[] ImportFiles
        {
            // Paths come from each row's Tag, not from the displayed cells, in list order.
            get { return listViewTemplates.Items.Cast<ListViewItem>().Select(item => (string)item.Tag).ToArray(); }
            set
            {
                listViewTemplates.Items.Clear();
                foreach (string file in value)
                {
                    // Setting the list skips both the MAX_TEMPLATE limit and the template check
                    // that AddTemplates applies.
                    AddTemplateRow(file);
                }
            }
        }

        private void AddTemplateRow(string file)
        {
            // The first cell shows only the file name and the second the full path; for example,
            // C:\t\a.cab shows as a.cab and C:\t\a.cab.
            var item = new ListViewItem(new string[] { Path.GetFileName(file), file });
            item.Tag = file;
            listViewTemplates.Items.Add(item);
        }

        /// <summary>
        /// サービスのページの種類に合うテンプレートだけを、MAX_TEMPLATE 個まで追加する
        /// </summary>
        internal void AddTemplates(string[] files)
        {
            // Uses the type currently chosen on the service page; First throws if the wizard holds
            // no InstanceServiceControl.
            var instanceType = _instanceWizard.WizardPages.Values.OfType<InstanceServiceControl>().First().InstanceType;
            int conType = InstancesControl.Instance.InstanceType2ConType(instanceType);
            foreach (string file in files)
            {
                // The limit is checked before each file, so once the list is full the rest of the
                // selection is dropped after one message; for example, with 19 rows and 3 matching
                // files, the first is added and the loop stops at the second.
                if (MAX_TEMPLATE <= listViewTemplates.Items.Count)
                {
                    _logger.ValidateLoggingMessageBox(Properties.Resources.ImportMaxError);
                    return;
                }
                // The native check writes its reason into this buffer, and the buffer's capacity
                // is passed as its size.
                var message = new StringBuilder(PubConstant.BUFF4KSIZE);
                if (!BomHelperWrap.InstanceMatchMonitorTemplate(conType, file, message, (uint)message.Capacity))
                {
                    _logger.ValidateLoggingMessageBox(Properties.Resources.TemplateCheckError + Environment.NewLine + message.ToString());
                    // A mismatch skips only this file, and the files after it are still checked.
                    continue;
                }
                AddTemplateRow(file);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog())
            {
                dialog.Title = Properties.Resources.ImportDialogTitle;
                dialog.Filter = Properties.Resources.ImportDialogFilter;
                dialog.Multiselect = true;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    AddTemplates(dialog.FileNames);
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (0 == listViewTemplates.SelectedItems.Count)
            {
                _logger.ValidateLoggingMessageBox(Properties.Resources.ImportNotSelectedError);
                return;
            }
            if (_logger.LoggingMessageBox(NLog.LogLevel.Info, Properties.Resources.TemplateDeleteAsk, Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The selection is copied to an array first, because removing items changes
                // SelectedItems while it is being enumerated.
                foreach (ListViewItem item in listViewTemplates.SelectedItems.Cast<ListViewItem>().ToArray())
                {
                    listViewTemplates.Items.Remove(item);
                }
            }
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
            get { return true; }
        }

        public void Load()
        {
            // Clears the edit flag on every load and leaves the list as it is.
            IsEditInit = false;
        }

        public void Save()
        {
        }

        public string SubTitle
        {
            get { return Properties.Resources.ImportSubTitle; }
        }

        public string Title
        {
            get { return Properties.Resources.ImportTitle; }
        }
        #endregion

        #region IAttachInstanceWizardImpl メンバ

        public void AttachInstanceWizard(InstanceWizard iw)
        {
            this._instanceWizard = iw;
        }
        #endregion

        #region IEditInstance メンバ

        public bool IsEditInit { get; set; }

        #endregion
    }
}
