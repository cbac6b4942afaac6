/*
 * A wizard page for the service's run account, either LocalSystem or a named account with its
 * password typed twice. Load reads the instance type from the wizard's InstanceServiceControl
 * page. For LOCAL and REMOTE it enables LocalSystem and restores the earlier choice from
 * BeforeAccountSelect. For other types it disables LocalSystem and forces Account. The radio
 * handler and UpdateView enable the account text boxes only while Account is chosen. IsValid
 * checks those fields only in that case.
 */
namespace LibInstanceControl
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using LibPluginInterface;
    using BomEasySettingWizard;

    /// <summary>
    /// サービスの実行アカウント：LocalSystem、またはアカウントとパスワード
    /// </summary>
    public partial class AccountControl : UserControl, IWizardPage, IAttachInstanceWizard, IEditInstance
    {
        /// <summary>
        /// Asking NLog for a LoggerEx-typed logger is what lets the cast succeed; one logger is
        /// shared by every instance.
        /// </summary>
        private static readonly LoggerEx _logger = (LoggerEx)NLog.LogManager.GetCurrentClassLogger(typeof(LoggerEx));
        protected InstanceWizard _instanceWizard;

        public AccountControl()
        {
            InitializeComponent();
            _logger.AttachLogging(this.Controls);
        }

        #region 設定値
        public InstancesControl.ACCOUNT_SELECT AccountSelect
        {
            // Anything other than radioAccount being checked reads as LocalSystem.
            get { return radioAccount.Checked ? InstancesControl.ACCOUNT_SELECT.Account : InstancesControl.ACCOUNT_SELECT.LocalSystem; }
            // Checking one button unchecks the other in the same container and raises
            // CheckedChanged, which updates BeforeAccountSelect and the enabled state.
            set { (value == InstancesControl.ACCOUNT_SELECT.Account ? radioAccount : radioLocalSystem).Checked = true; }
        }

        /// <summary>
        /// Windows の種類で選んだ値。LINUX、VM でアカウントに切り替えたあと、Windows の種類に戻すとこれに戻る
        /// </summary>
        public InstancesControl.ACCOUNT_SELECT BeforeAccountSelect { get; set; }

        public string AccountName
        {
            get { return textAccount.Text; }
            set { textAccount.Text = value; }
        }

        /// <summary>
        /// 設定は確認の入力欄にも入る
        /// </summary>
        public string AccountPassword
        {
            get { return textPassword.Text; }
            set
            {
                textPassword.Text = value;
                // Filling the confirm box too means a password set in code passes IsValid's match
                // check.
                textPasswordConfirm.Text = value;
            }
        }
        #endregion

        private void UpdateView()
        {
            bool account = radioAccount.Checked;
            textAccount.Enabled = account;
            textPassword.Enabled = account;
            textPasswordConfirm.Enabled = account;
        }

        private void radio_CheckedChanged(object sender, EventArgs e)
        {
            // LocalSystem を選べる（Windows の種類）ときだけ選択を覚える
            if (radioLocalSystem.Enabled)
            {
                // AccountSelect reads radioAccount, which already holds its new state, so both
                // events raised by one switch record the same value.
                BeforeAccountSelect = AccountSelect;
            }
            UpdateView();
        }

        #region ICancel メンバ
        public void Cancel()
        {
        }
        #endregion

        #region IWizardPage メンバ
        /// <summary>
        /// The page hosts itself; a host such as HostForm docks this control into its own panel.
        /// </summary>
        public UserControl Content
        {
            get { return this; }
        }

        public bool IsValid
        {
            get
            {
                if (AccountSelect == InstancesControl.ACCOUNT_SELECT.Account)
                {
                    // A name of only spaces counts as empty, but the password below is not
                    // trimmed, so a password of spaces is accepted.
                    if (!CommonUtil.IsTextBoxNotEmpty(textAccount))
                    {
                        _logger.ValidateLoggingMessageBox(Properties.Resources.AccountEmptyError);
                        return false;
                    }
                    // Checks stop at the first failure, so each call reports at most one problem.
                    if (0 == textPassword.TextLength)
                    {
                        _logger.ValidateLoggingMessageBox(Properties.Resources.PasswordEmptyError);
                        return false;
                    }
                    // Plain string comparison, so the two entries must match exactly, including
                    // case.
                    if (textPassword.Text != textPasswordConfirm.Text)
                    {
                        _logger.ValidateLoggingMessageBox(Properties.Resources.PasswordValidateError);
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// サービスのページの種類に合わせる：LINUX、VM はアカウントが必要
        /// </summary>
        public void Load()
        {
            // Needs AttachInstanceWizard to have run and a InstanceServiceControl page to exist;
            // otherwise this line throws.
            var instanceType = _instanceWizard.WizardPages.Values.OfType<InstanceServiceControl>().First().InstanceType;
            bool windows = (instanceType == InstancesControl.INSTANCE_TYPE.LOCAL || instanceType == InstancesControl.INSTANCE_TYPE.REMOTE);
            switch (instanceType)
            {
                case InstancesControl.INSTANCE_TYPE.LINUX:
                    labelMessage.Text = Properties.Resources.AccountMessageLinux;
                    break;
                case InstancesControl.INSTANCE_TYPE.VM:
                    labelMessage.Text = Properties.Resources.AccountMessageVMware;
                    break;
                default:
                    labelMessage.Text = Properties.Resources.AccountMessageWindows;
                    break;
            }
            // Enabled is set before AccountSelect, so forcing Account for LINUX or VM doesn't
            // overwrite the saved choice. Example: LocalSystem picked for LOCAL, then LINUX forces
            // Account, and going back to LOCAL restores LocalSystem.
            radioLocalSystem.Enabled = windows;
            AccountSelect = windows ? BeforeAccountSelect : InstancesControl.ACCOUNT_SELECT.Account;
            IsEditInit = false;
            // Called directly because assigning an already-checked button raises no
            // CheckedChanged.
            UpdateView();
        }

        /// <summary>
        /// Nothing is copied out here; the values stay in the controls and are read through
        /// AccountSelect, AccountName and AccountPassword.
        /// </summary>
        public void Save()
        {
        }

        public string SubTitle
        {
            get { return Properties.Resources.AccountSubTitle; }
        }

        public string Title
        {
            get { return Properties.Resources.AccountTitle; }
        }
        #endregion

        #region IAttachInstanceWizardImpl メンバ

        public void AttachInstanceWizard(InstanceWizard iw)
        {
            // Must be called before Load, which reads the other pages through this wizard.
            this._instanceWizard = iw;
        }
        #endregion

        #region IEditInstance メンバ

        public bool IsEditInit { get; set; }

        #endregion
    }
}
