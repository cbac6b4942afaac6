/*
 * Shows wizard pages one at a time in a single panel and moves between them by key. Next validates
 * and saves the current page before entering key plus one. Back shows key minus one without
 * reloading it. Finishing closes the form with OK and cancelling closes it with Cancel. The button
 * handlers share the current key in _pageIdx, and the license and ID checks go to the
 * InstancesControl, which must be attached first.
 */
namespace LibInstanceControl
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using LibPluginInterface;
    using BomEasySettingWizard;

    /// <summary>
    /// インスタンス設定ウィザード：WizardPages のページを番号順に表示する
    /// </summary>
    public partial class InstanceWizard : Form
    {
        private static readonly LoggerEx _logger = (LoggerEx)NLog.LogManager.GetCurrentClassLogger(typeof(LoggerEx));
        private InstancesControl _instancesControl;
        /// <summary>
        /// 表示中のページ番号（WizardPages のキー）
        /// </summary>
        private int _pageIdx;

        /// <summary>
        /// Keys must be consecutive integers, because Next and Back look up the key plus or minus
        /// one; the sort makes First the opening page and Last the finishing page.
        /// </summary>
        public SortedDictionary<int, IWizardPage> WizardPages { get; } = new SortedDictionary<int, IWizardPage>();

        public InstanceWizard()
        {
            InitializeComponent();
            // AttachLogging gets the controls created by InitializeComponent, so it has to run
            // after it.
            _logger.AttachLogging(this.Controls);
        }

        public void AttachInstancesControl(InstancesControl instancesControl)
        {
            _instancesControl = instancesControl;
        }

        public bool IsUsedLicense(string license)
        {
            // Throws NullReferenceException when AttachInstancesControl was not called first.
            return _instancesControl.IsUsedLicense(license);
        }

        public bool IsUsedInstanceId(string instanceId)
        {
            return _instancesControl.IsUsedInstanceId(instanceId);
        }

        #region ページ遷移

        /// <summary>
        /// 最初のページに入る
        /// </summary>
        public void LoadWizard()
        {
            // Throws when WizardPages is empty.
            NextPageAction(WizardPages.Keys.First());
        }

        /// <summary>
        /// ページ idx に入る：表示してから Load() を呼ぶ
        /// </summary>
        public void NextPageAction(int idx)
        {
            ShowPage(idx);
            // Load runs when the page's content is already in the panel and _pageIdx already
            // points at it.
            WizardPages[idx].Load();
        }

        /// <summary>
        /// ページ idx から戻る：前のページを Load() なしで表示する。最初のページでは何もしない
        /// </summary>
        public void PreviousPageAction(int idx)
        {
            if (WizardPages.Keys.First() < idx)
            {
                // The page being left is not saved, and the earlier page comes back with whatever
                // values it still held.
                ShowPage(idx - 1);
            }
        }

        private void ShowPage(int idx)
        {
            IWizardPage page = WizardPages[idx];
            _pageIdx = idx;
            SuspendLayout();
            panelContent.Controls.Clear();
            page.Content.Dock = DockStyle.Fill;
            panelContent.Controls.Add(page.Content);
            labelTitle.Text = page.Title;
            labelSubTitle.Text = page.SubTitle;
            // With keys 1 to 5, Back is disabled on 1 and Next reads as Finish on 5.
            btnBack.Enabled = WizardPages.Keys.First() < idx;
            btnNext.Text = (idx == WizardPages.Keys.Last()) ? Properties.Resources.BtnFinishText : Properties.Resources.BtnNextText;
            ResumeLayout();
        }
        #endregion

        #region event
        private void btnNext_Click(object sender, EventArgs e)
        {
            IWizardPage page = WizardPages[_pageIdx];
            // An invalid page keeps the wizard where it is, and Save is not called.
            if (!page.IsValid)
            {
                return;
            }
            page.Save();
            // Save also runs on the last page, before the form closes with OK.
            if (_pageIdx == WizardPages.Keys.Last())
            {
                this.DialogResult = DialogResult.OK;
                Close();
                return;
            }
            NextPageAction(_pageIdx + 1);
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            PreviousPageAction(_pageIdx);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Every page gets Cancel, including pages that were never entered.
            foreach (IWizardPage page in WizardPages.Values)
            {
                page.Cancel();
            }
            _logger.Info(Properties.Resources.InstanceCancel);
            this.DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion
    }
}
