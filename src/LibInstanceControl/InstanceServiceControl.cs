/*
 * Collects the service settings of a new instance and shows the service name derived from them:
 * its type, computer name, instance ID and startup type. Load rebuilds the type list from the
 * license on the wizard's ILicense page and selects SaveInstanceType if that type is offered. Save
 * stores the chosen type back, so the next Load keeps it. Changes to the type, the ID radio
 * buttons or the ID text call UpdateView, which enables the fields that apply and recomputes the
 * service name. IsValid checks the fields and asks the wizard whether the instance ID is already
 * in use.
 */
namespace LibInstanceControl
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using LibPluginInterface;
    using BomEasySettingWizard;
    using BomEasySettingWizard.Common;
    using INSTANCE_TYPE = InstancesControl.INSTANCE_TYPE;

    /// <summary>
    /// インスタンスのサービス設定：種類、コンピューター名、インスタンスID、スタートアップの種類
    /// </summary>
    public partial class InstanceServiceControl : UserControl, IWizardPage, IAttachInstanceWizard, IEditInstance
    {
        private static readonly LoggerEx _logger = (LoggerEx)NLog.LogManager.GetCurrentClassLogger(typeof(LoggerEx));
        /// <summary>
        /// Set by AttachInstanceWizard; Load and IsValid read through it, so the wizard must be
        /// attached before either runs.
        /// </summary>
        protected InstanceWizard _instanceWizard;

        public InstanceServiceControl()
        {
            InitializeComponent();
            radioComputer.Text = Properties.Resources.InstanceIdComputerVariable;
            cmbStartupType.Items.Add(new ComboBoxItem<InstancesControl.STARTUP_TYPE>
            {
                text = Properties.Resources.ServiceStartupAutomatic,
                type = InstancesControl.STARTUP_TYPE.AUTOMATIC,
            });
            cmbStartupType.Items.Add(new ComboBoxItem<InstancesControl.STARTUP_TYPE>
            {
                text = Properties.Resources.ServiceStartupManual,
                type = InstancesControl.STARTUP_TYPE.MANUAL,
            });
            cmbStartupType.Items.Add(new ComboBoxItem<InstancesControl.STARTUP_TYPE>
            {
                text = Properties.Resources.ServiceStartupAutomaticDelayedStart,
                type = InstancesControl.STARTUP_TYPE.AUTOMATIC_DELAYED_START,
            });
            // Starts on the first item added, automatic, so ServiceStartType always has a selected
            // item to cast.
            cmbStartupType.SelectedIndex = 0;
            _logger.AttachLogging(this.Controls);
        }

        #region 設定値
        /// <summary>
        /// 一覧にない種類を設定しても選択は変わらない
        /// </summary>
        public INSTANCE_TYPE InstanceType
        {
            // Needs a selected item, so read it only after Load has filled the list.
            get { return ((ComboBoxItem<INSTANCE_TYPE>)cmbInstanceType.SelectedItem).type; }
            set { SelectItem(cmbInstanceType, value); }
        }

        /// <summary>
        /// LINUX、VM は host:port で指定できる
        /// </summary>
        public string ComputerName
        {
            get { return textComputerName.Text; }
            set { textComputerName.Text = value; }
        }

        public InstancesControl.INSTANCEIDSELECT InstanceIDSelect
        {
            // Both radio buttons sit in one group box, so when the computer button is not checked
            // the value is Select.
            get { return radioComputer.Checked ? InstancesControl.INSTANCEIDSELECT.Computer : InstancesControl.INSTANCEIDSELECT.Select; }
            // Checking one button unchecks the other in the group, and both changes reach
            // control_Changed.
            set { (value == InstancesControl.INSTANCEIDSELECT.Computer ? radioComputer : radioSelect).Checked = true; }
        }

        /// <summary>
        /// コンピューター名のままのときは、エクスポートのフォルダー名でもある InstanceIdLocal。
        /// 設定は指定するときだけ入力欄に入る（InstanceIDSelect を先に設定する）
        /// </summary>
        public string InstanceID
        {
            // With the computer option the ID is the fixed resource value, whatever text the box
            // holds.
            get { return radioComputer.Checked ? Properties.Resources.InstanceIdLocal : textInstanceId.Text; }
            set
            {
                if (radioSelect.Checked)
                {
                    textInstanceId.Text = value;
                }
            }
        }

        /// <summary>
        /// 前回保存した種類。Load() で一覧にあればこれを選択する
        /// </summary>
        public INSTANCE_TYPE SaveInstanceType { get; set; }

        public InstancesControl.STARTUP_TYPE ServiceStartType
        {
            get { return ((ComboBoxItem<InstancesControl.STARTUP_TYPE>)cmbStartupType.SelectedItem).type; }
            set { SelectItem(cmbStartupType, value); }
        }
        #endregion

        private static void SelectItem<T>(ComboBox combo, T type)
        {
            // Compares by Equals on the stored type; the first match wins, and no match leaves the
            // current selection unchanged.
            var item = combo.Items.Cast<ComboBoxItem<T>>().FirstOrDefault(i => i.type.Equals(type));
            if (null != item)
            {
                combo.SelectedItem = item;
            }
        }

        /// <summary>
        /// ライセンスで作成できるインスタンスの種類
        /// </summary>
        private static INSTANCE_TYPE[] OfferedTypes(InstancesControl.INSTANCECONTENT content)
        {
            // Any content value not listed here offers all four types.
            switch (content)
            {
                case InstancesControl.INSTANCECONTENT.BASIC:
                    return new[] { INSTANCE_TYPE.LOCAL, INSTANCE_TYPE.REMOTE };
                case InstancesControl.INSTANCECONTENT.LINUX:
                    return new[] { INSTANCE_TYPE.LINUX };
                case InstancesControl.INSTANCECONTENT.VMWARE:
                    return new[] { INSTANCE_TYPE.VM };
                default:
                    return new[] { INSTANCE_TYPE.LOCAL, INSTANCE_TYPE.REMOTE, INSTANCE_TYPE.LINUX, INSTANCE_TYPE.VM };
            }
        }

        private void UpdateView()
        {
            // The null check keeps InstanceType from being read while the list is empty; a LOCAL
            // instance needs no computer name.
            textComputerName.Enabled = cmbInstanceType.SelectedItem != null && InstanceType != INSTANCE_TYPE.LOCAL;
            textInstanceId.Enabled = radioSelect.Checked;
            // For example, with the computer option the name is the prefix plus the local ID
            // resource, and with Select and the text abc it is the prefix plus abc.
            textServiceName.Text = Properties.Resources.InstanceServicePrefix + InstanceID;
        }

        private void control_Changed(object sender, EventArgs e)
        {
            UpdateView();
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
            get
            {
                // Checks run in order and stop at the first failure, each showing its own message.
                if (InstanceType != INSTANCE_TYPE.LOCAL && !CommonUtil.IsTextBoxNotEmpty(textComputerName))
                {
                    _logger.ValidateLoggingMessageBox(Properties.Resources.ComputerEmptyError);
                    return false;
                }
                if (radioSelect.Checked)
                {
                    if (!CommonUtil.IsTextBoxNotEmpty(textInstanceId))
                    {
                        _logger.ValidateLoggingMessageBox(Properties.Resources.InstanceEmptyError);
                        return false;
                    }
                    // フォルダー名に使えない文字
                    if (0 <= textInstanceId.Text.IndexOfAny(Path.GetInvalidFileNameChars()))
                    {
                        _logger.ValidateLoggingMessageBox(Properties.Resources.InstanceFormatError);
                        return false;
                    }
                }
                // This also applies to the computer option, where InstanceID is the fixed local
                // value.
                if (_instanceWizard.IsUsedInstanceId(InstanceID))
                {
                    _logger.ValidateLoggingMessageBox(Properties.Resources.InstanceIDUsedError);
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 種類の一覧をライセンスから作り直す。編集で設定した種類は SaveInstanceType で残る
        /// </summary>
        public void Load()
        {
            // First throws if no page implements ILicense; the license's InstanceContent decides
            // which types are offered.
            var license = _instanceWizard.WizardPages.Values.OfType<ILicense>().First().License;
            // Clearing drops the current choice, so only SaveInstanceType carries a type from one
            // Load to the next.
            cmbInstanceType.Items.Clear();
            foreach (INSTANCE_TYPE type in OfferedTypes(license.InstanceContent))
            {
                cmbInstanceType.Items.Add(new ComboBoxItem<INSTANCE_TYPE>
                {
                    text = InstancesControl.InstanceType2Name(type),
                    type = type,
                });
            }
            // Selecting the first offered type keeps the selection valid when SaveInstanceType is
            // not in the list; for example, a VMWARE license with a saved LOCAL type selects VM.
            cmbInstanceType.SelectedIndex = 0;
            InstanceType = SaveInstanceType;
            IsEditInit = false;
            UpdateView();
        }

        public void Save()
        {
            // Only the type is stored; the other fields keep their values in the controls
            // themselves.
            SaveInstanceType = InstanceType;
        }

        public string SubTitle
        {
            get { return Properties.Resources.InstanceServiceSubTitle; }
        }

        public string Title
        {
            get { return Properties.Resources.InstanceServiceTitle; }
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
