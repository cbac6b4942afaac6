/*
 * Hosts the wizard page where the user picks an optional remote archive computer and interval and
 * keeps a list of instance definitions, each with a license, connection type, computer, service
 * startup type, account and monitor template files. Instances live in _instances keyed by instance
 * ID, and every change is mirrored into listViewInstances, whose item Tag holds that same key. Add
 * and Edit run an InstanceWizard built by CreateInstanceWizard; Instance2Wizard fills it for edits
 * and Wizard2Instance reads the result back. ImportFile rebuilds state from INI files and folders
 * under an import root, and ExportFile writes that layout back, so both must use the same section
 * and key names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LibPluginInterface;
using System.IO;
using BomEasySettingWizard;
using BomEasySettingWizard.Common;
using Common = BomEasySettingWizard.Common;

namespace LibInstanceControl
{
    public partial class InstancesControl : UserControl, IWizardPage, IFileImportExport
    {
        /// <summary>
        /// The declaration order matters: InstanceType2Name indexes its name array by this enum's
        /// integer value, and the InstanceType setter converts an integer back into this enum by
        /// the same values.
        /// </summary>
        public enum INSTANCE_TYPE
        {
            LOCAL,
            REMOTE,
            LINUX,
            VM,
            /// <summary>
            /// Has a display name but no connection type; InstanceType2ConType logs an error for it
            /// and returns -1.
            /// </summary>
            UNKNOWN
        }

        /// <summary>
        /// Builds a new five-name array on each call and indexes it by the enum's integer value, so
        /// the array order must follow the enum order; a cast value outside 0 to 4, such as 7,
        /// throws IndexOutOfRangeException.
        /// </summary>
        public static string InstanceType2Name(INSTANCE_TYPE type)
        {
            return (new string[] {

                PubResource.InstanceLocalComputer,
                PubResource.InstanceRemoteComputer,
                PubResource.InstanceLinuxComputer,
                PubResource.InstanceVmwareComputer,
                PubResource.InstanceUnknown
            })[(int)type];
        }

        #region define
        /// <summary>
        /// Shared by the control and its nested classes, including the static InstanceType2ConType,
        /// which logs through it.
        /// </summary>
        private static readonly LoggerEx _logger = (LoggerEx)NLog.LogManager.GetCurrentClassLogger(typeof(LoggerEx));
        /// <summary>
        /// Checked by btnAdd_Click against the current list count; ImportInstances adds instances
        /// without comparing against it.
        /// </summary>
        private static readonly int PROPVALUE_MAX_INSTANCE = 32;

        //サービススタートアップタイプ定義
        private static readonly string SC_STARTUP_TYPE_AUTO = "auto";
        /// <summary>
        /// These text forms are what Instance.ScStartUpType produces and accepts, and what the
        /// Service section's startup key holds in each instance INI.
        /// </summary>
        private static readonly string SC_STARTUP_TYPE_DEMAND = "demand";
        private static readonly string SC_STARTUP_TYPE_DELAYED_AUTO = "delayed-auto";
        private static readonly string SC_STARTUP_TYPE_DISABLED = "disabled";

        //コマンドラインパラメータ定義
        private static readonly string BOMCMDINSTANCE_PARAM_DOMAIN = "d";
        /// <summary>
        /// Keys of the dictionary that Instance.CommandLine hands to BomHelperWrap.MakeCommandLine
        /// and that CommandToMember reads after BomHelperWrap.CommandLine2Array, so the same keys
        /// must be used on both sides.
        /// </summary>
        private static readonly string BOMCMDINSTANCE_PARAM_TYPE = "t";
        private static readonly string BOMCMDINSTANCE_PARAM_DOMAIN_USER = "du";
        private static readonly string BOMCMDINSTANCE_PARAM_DOMAIN_PASSWORD = "dw";

        //	[設定ファイル] アーカイブ対象設定情報定義
        private static readonly string ArcXmlSection = "ARC_XML";
        /// <summary>
        /// Section and keys of the archive INI that ExportFile writes and ImportArchive reads; the
        /// interval is stored as the ArchiveInterval integer, for example 60 for InterVal60.
        /// </summary>
        private static readonly string ArcXmlKeyServerName = "ServerName";
        private static readonly string ArcXmlKeyInterval = "Interval";

        //	[設定ファイル] インスタンス設定情報定義
        private static readonly string InstancesSection = "Instances";
        /// <summary>
        /// Keys in the Instances section that hold the two check boxes as 0 or 1, written by
        /// ExportFile and read by ImportInstancesAll.
        /// </summary>
        private static readonly string MonitorAutoMake = "MonitorAutoMake";
        private static readonly string NoServiceStart = "NoServiceStart";

        //	[設定ファイル] インスタンス設定ファイル情報定義
        private static readonly string BomCmdInstanceSection = "BomCmdInstance";
        /// <summary>
        /// In each instance INI, the Parameter key holds the text from Instance.CommandLine and the
        /// Service section's startup key holds ScStartUpType.
        /// </summary>
        private static readonly string BomCmdInstanceKeyParameter = "Parameter";
        private static readonly string ServiceSection = "Service";
        private static readonly string ServiceKeyStartUp = "startup";

        //	[設定ファイル] ライセンスファイル情報定義
        private static readonly string LicenceSection = "licence";
        /// <summary>
        /// The per-instance license INI keeps the key string under key and licenceNum under num;
        /// ExportInstanceData writes both, while ImportInstances reads back only key.
        /// </summary>
        private static readonly string LicenceKey = "key";
        private static readonly string LicenseKeyNum = "num";

        /// <summary>
        /// The constructor stores these values in the Tag of radioNone and radioRemote, and
        /// ArchiveSelect reads and sets the selection through those tags.
        /// </summary>
        public enum ARCHIVESELECT
        {
            None,
            Remote
        }
        /// <summary>
        /// Each member's integer value is what the archive INI stores; the constructor adds them to
        /// the combo in this order, so index 0, the fallback both interval setters use, is
        /// InterVal30.
        /// </summary>
        public enum ArchiveInterval
        {
            InterVal30 = 30,
            InterVal60 = 60,
            InterVal90 = 90,
            InterVal120 = 120,
            InterVal180 = 180,
            InterVal240 = 240,
            InterVal360 = 360,
            InterVal480 = 480,
            InterVal720 = 720,
            InterVal1440 = 1440,
        }
        /// <summary>
        /// CommandToMember picks Account only when both account and password are non-empty;
        /// CommandLine adds the user and password parameters only for Account.
        /// </summary>
        public enum ACCOUNT_SELECT
        {
            LocalSystem,
            Account,
        }

        /// <summary>
        /// Computer makes ViewInstanceId show the local-computer label and, for a LOCAL instance,
        /// makes ExportInstanceData use the local-ID resource as folder name; Select uses
        /// instanceId as it stands.
        /// </summary>
        public enum INSTANCEIDSELECT
        {
            Computer,
            Select
        }

        /// <summary>
        /// ScStartUpType maps these to auto, demand and delayed-auto respectively.
        /// </summary>
        public enum STARTUP_TYPE
        {
            AUTOMATIC,
            MANUAL,
            AUTOMATIC_DELAYED_START
        }

        /// <summary>
        /// Category derived from a license's product code by BomLicense.InstanceContent.
        /// </summary>
        public enum INSTANCECONTENT
        {
            BASIC,
            LINUX,
            VMWARE,
            VL
        }
        //ライセンス情報クラス
        public class BomLicense
        {
            /// <summary>
            /// Decodes the key through BomHelperWrap.GetLicenseKeyInfo; when that returns false
            /// every field keeps its default, so license stays null and productCode is 0, which
            /// InstanceContent then maps to VL.
            /// </summary>
            public BomLicense(string licenseKey)
            {
                uint prodCode;
                uint term;
                uint licNum;
                uint addInfo;
                string keyDetail;

                if (BomHelperWrap.GetLicenseKeyInfo(licenseKey, out prodCode, out term, out licNum, out addInfo, out keyDetail))
                {
                    this.license = licenseKey;
                    this.productCode = prodCode;
                    this.term = term;
                    this.licenceNum = licNum;
                    this.addInfo = addInfo;
                    this.keyDetail = keyDetail;
                }
            }

            /// <summary>
            /// Takes values that were already decoded and stores them without calling
            /// BomHelperWrap.
            /// </summary>
            public BomLicense(string licenseKey, uint code, uint tm, uint num, uint info, string detail)
            {
                this.license = licenseKey;
                this.productCode = code;
                this.term = tm;
                this.licenceNum = num;
                this.addInfo = info;
                this.keyDetail = detail;
            }

            /// <summary>
            /// license is the raw key that ExportInstanceData writes and IsUsedLicense compares;
            /// keyDetail fills the license column of the list.
            /// </summary>
            public string license;
            public uint productCode;
            public uint term;
            public uint licenceNum;
            public uint addInfo;
            public string keyDetail;

            /// <summary>
            /// Switches on productCode: the listed codes select BASIC, LINUX or VMWARE in pairs, so
            /// 26101 gives LINUX, and every other code, including 0 left by a failed decode, ends
            /// at VL.
            /// </summary>
            public INSTANCECONTENT InstanceContent
            {
                get
                {
                    INSTANCECONTENT ic = INSTANCECONTENT.VL;

                    // 製品コードから
                    switch (this.productCode)
                    {
                        case 25100:
                        case 25101:
                            ic = INSTANCECONTENT.BASIC;
                            break;
                        case 26100:
                        case 26101:
                            ic = INSTANCECONTENT.LINUX;
                            break;
                        case 27100:
                        case 27101:
                            ic = INSTANCECONTENT.VMWARE;
                            break;
                        case 32100:
                        case 32101:
                        default:
                            ic = INSTANCECONTENT.VL;
                            break;
                    }
                    return ic;
                }
            }

            /// <summary>
            /// Instance.ToString puts this at the head of its log text; the full key string is
            /// included.
            /// </summary>
            public override string ToString()
            {
                return "LicenseKey:" + license + Environment.NewLine +
                        "LicenseProductCode:" + productCode + Environment.NewLine +
                        "LicenseDetail:" + keyDetail;
            }
        }

        // インスタンス情報クラス
        public class Instance
        {
            //インスタンス情報
            public BomLicense license;
            public INSTANCE_TYPE instanceType;
            public string computerName;
            public INSTANCEIDSELECT instanceIdSelect;
            /// <summary>
            /// Key in _instances and Tag of the matching list row; on import it is the name of the
            /// instance's folder.
            /// </summary>
            public string instanceId;
            public STARTUP_TYPE startupType;
            public ACCOUNT_SELECT accountType;
            public string account;
            public string password;
            /// <summary>
            /// Full paths of monitor template files; ToString and ExportInstanceData iterate it, so
            /// it has to be assigned, even if empty, before either is called.
            /// </summary>
            public string[] importFiles;

            /// <summary>
            /// Splits computerName with CommonUtil.HostPortParse and returns only the host part; a
            /// null or empty computerName returns an empty string without calling the parser.
            /// </summary>
            public string Computer
            {
                get
                {
                    if (string.IsNullOrEmpty(computerName))
                    {
                        return "";
                    }
                    // IPポート指定を分離して返す
                    string computer;
                    string port;
                    CommonUtil.HostPortParse(computerName, out computer, out port);
                    return computer;
                }
            }

            /// <summary>
            /// Uses the same split as Computer and returns the port part as an int; -1 stands for
            /// no name, no port part, or a port that does not parse. GetColumnItems turns -1 into a
            /// blank cell for LINUX and 0 for VM.
            /// </summary>
            public int port
            {
                get
                {
                    if (string.IsNullOrEmpty(computerName))
                    {
                        return -1;
                    }
                    // IPポート指定を分離して返す
                    string computer;
                    string port;
                    CommonUtil.HostPortParse(computerName, out computer, out port);
                    int p;
                    if (!string.IsNullOrEmpty(port) && int.TryParse(port, out p))
                    {
                        return p;
                    }
                    return -1;
                }
            }

            /// <summary>
            /// The getter maps STARTUP_TYPE to its text form and starts from auto; the setter
            /// compares with ordinal string equality, so any value other than the three exact
            /// strings, including one with different case, becomes AUTOMATIC.
            /// </summary>
            public string ScStartUpType
            {
                get
                {
                    //startupType(バイナリ)
                    string scStartUpType = SC_STARTUP_TYPE_AUTO;
                    switch (startupType)
                    {
                        case STARTUP_TYPE.AUTOMATIC:
                            scStartUpType = SC_STARTUP_TYPE_AUTO;
                            break;
                        case STARTUP_TYPE.MANUAL:
                            scStartUpType = SC_STARTUP_TYPE_DEMAND;
                            break;
                        case STARTUP_TYPE.AUTOMATIC_DELAYED_START:
                            scStartUpType = SC_STARTUP_TYPE_DELAYED_AUTO;
                            break;
                        default:
                            break;
                    }
                    return scStartUpType;
                }

                set
                {
                    //startupTypeに変換
                    if (SC_STARTUP_TYPE_AUTO == value)
                    {
                        //自動起動
                        startupType = STARTUP_TYPE.AUTOMATIC;
                    }
                    else if (SC_STARTUP_TYPE_DEMAND == value)
                    {
                        //手動
                        startupType = STARTUP_TYPE.MANUAL;
                    }
                    else if (SC_STARTUP_TYPE_DELAYED_AUTO == value)
                    {
                        //自動起動（遅延開始）
                        startupType = STARTUP_TYPE.AUTOMATIC_DELAYED_START;
                    }
                    else
                    {
                        //デフォルト：自動起動
                        startupType = STARTUP_TYPE.AUTOMATIC;
                    }
                }
            }

            public string username
            {
                get
                {
                    if (string.IsNullOrEmpty(account))
                    {
                        return "";
                    }

                    string[] sepAccount = account.Split('\\');
                    if (1 == sepAccount.Length)
                    {
                        return this.account;
                    }
                    else
                    {
                        if (1 < sepAccount.Length)
                        {
                            return sepAccount[1];
                        }
                        return account;
                    }
                }
            }

            public string domain
            {
                get
                {
                    if (string.IsNullOrEmpty(account))
                    {
                        return "";
                    }

                    string[] sepAccount = account.Split('\\');
                    if (1 < sepAccount.Length)
                    {
                        return sepAccount[0];
                    }
                    return "";
                }
            }

            /// <summary>
            /// A LOCAL instance shows the local-computer label; other types show computerName as
            /// stored, port included.
            /// </summary>
            public string ViewComputerName
            {
                get
                {
                    if (instanceType == INSTANCE_TYPE.LOCAL)
                    {
                        return PubResource.InstanceLocalComputer;
                    }
                    return this.computerName;
                }
            }

            /// <summary>
            /// Computer selection shows the local-computer label in place of instanceId; the raw
            /// instanceId remains the dictionary key and row Tag.
            /// </summary>
            public string ViewInstanceId
            {
                get
                {
                    if (instanceIdSelect == INSTANCEIDSELECT.Computer)
                    {
                        return PubResource.InstanceLocalComputer;
                    }
                    return instanceId;
                }
            }

            /// <summary>
            /// The getter returns BomHelperWrap's connection-type constant, while the setter reads
            /// its input as the enum's integer value and turns any undefined value, such as 9, into
            /// LOCAL. CommandToMember feeds the t parameter written from this getter back into the
            /// setter, so the round trip holds only while those constants equal the enum values.
            /// </summary>
            public int InstanceType
            {
                get
                {
                    return InstanceType2ConType(instanceType);
                }

                set
                {
                    if (Enum.IsDefined(typeof(INSTANCE_TYPE), value))
                    {
                        instanceType = (INSTANCE_TYPE)Enum.ToObject(typeof(INSTANCE_TYPE), value);
                    }
                    else
                    {
                        instanceType = INSTANCE_TYPE.LOCAL;
                    }
                }
            }

            /// <summary>
            /// Translates the enum into BomHelperWrap connection-type constants; UNKNOWN or any
            /// out-of-range cast is logged and yields -1, which ImportInstances passes on unchanged
            /// to the template check.
            /// </summary>
            public static int InstanceType2ConType(INSTANCE_TYPE type)
            {
                // インスタンスタイプ
                int connectionType;
                switch (type)
                {
                    case INSTANCE_TYPE.LOCAL:
                        connectionType = BomHelperWrap.MXH_INSTANCE_CON_TYPE_LOCAL;
                        break;
                    case INSTANCE_TYPE.REMOTE:
                        connectionType = BomHelperWrap.MXH_INSTANCE_CON_TYPE_REMOTE;
                        break;
                    case INSTANCE_TYPE.LINUX:
                        connectionType = BomHelperWrap.MXH_INSTANCE_CON_TYPE_LINUX_OP;
                        break;
                    case INSTANCE_TYPE.VM:
                        connectionType = BomHelperWrap.MXH_INSTANCE_CON_TYPE_VMWARE_OP;
                        break;
                    default:
                        _logger.Error("instance type Error:{0}", type);
                        connectionType = -1;
                        break;
                }
                return connectionType;
            }

            /// <summary>
            /// Builds multi-line log text that shows asterisks when a password is set and nothing
            /// when it is empty; license and importFiles must be non-null or this throws.
            /// </summary>
            public override string ToString()
            {
                string ret = license.ToString() + Environment.NewLine +
                        "InstanceType:" + InstancesControl.InstanceType2Name(instanceType) + Environment.NewLine +
                        "ComputerName:" + computerName + Environment.NewLine +
                        "InstanceIDSelect:" + instanceIdSelect.ToString() + Environment.NewLine +
                        "InstanceID:" + instanceId + "(" + ViewInstanceId + ")" + Environment.NewLine +
                        "StartUpType:" + startupType.ToString() + Environment.NewLine +
                        "AccountSelect:" + accountType.ToString() + Environment.NewLine +
                        "AccountName:" + account + Environment.NewLine +
                        "AccountPassword:" + (string.IsNullOrEmpty(password) ? "" : "********") + Environment.NewLine;
                // A newline goes between entries but not before the first, so files a and b
                // produce a, newline, b.
                string imp = "";
                foreach (var file in importFiles)
                {
                    if (0 < imp.Length)
                    {
                        imp += Environment.NewLine;
                    }
                    imp += file;
                }
                ret += ("MonitorTemplate:" + imp);
                return ret;
            }

            /// <summary>
            /// Collects the d, t, du and dw parameters and lets BomHelperWrap.MakeCommandLine
            /// format them with a BUFF4KSIZE buffer; d is left out for LOCAL, and du and dw appear
            /// only for Account, the password first passed through BomHelperWrap.Encrypt.
            /// </summary>
            public string CommandLine
            {
                get
                {
                    var param = new Dictionary<string, string>();

                    // ネットワーク情報
                    if (instanceType != INSTANCE_TYPE.LOCAL)
                    {
                        param.Add(BOMCMDINSTANCE_PARAM_DOMAIN, computerName);
                    }
                    // t carries the InstanceType getter's value, the connection-type constant, as
                    // a decimal string.
                    param.Add(BOMCMDINSTANCE_PARAM_TYPE, InstanceType.ToString());

                    //domian設定
                    if (this.accountType == ACCOUNT_SELECT.Account)
                    {
                        param.Add(BOMCMDINSTANCE_PARAM_DOMAIN_USER, account);
                        param.Add(BOMCMDINSTANCE_PARAM_DOMAIN_PASSWORD, BomHelperWrap.Encrypt(password, PubConstant.BUFF4KSIZE));
                    }

                    return BomHelperWrap.MakeCommandLine(param, PubConstant.BUFF4KSIZE);
                }
            }

            /// <summary>
            /// Fills fields from a parsed parameter dictionary. instanceId must be set before the
            /// call because it decides instanceIdSelect; keys that are absent leave the existing
            /// field values in place. Always returns true.
            /// </summary>
            public bool CommandToMember(Dictionary<string, string> paramValues)
            {
                this.instanceIdSelect = INSTANCEIDSELECT.Computer;

                // A folder named like the local-ID resource is read as the computer's own ID,
                // matching the folder name ExportInstanceData uses for a LOCAL computer-ID
                // instance.
                if (instanceId == Properties.Resources.InstanceIdLocal)
                {
                    instanceIdSelect = INSTANCEIDSELECT.Computer;
                }
                else
                {
                    instanceIdSelect = INSTANCEIDSELECT.Select;
                }
                // ネットワーク情報
                if (paramValues.ContainsKey(BOMCMDINSTANCE_PARAM_TYPE))
                {
                    int c;
                    // A t value that does not parse is replaced by 0, which the InstanceType
                    // setter maps to LOCAL.
                    if (int.TryParse(paramValues[BOMCMDINSTANCE_PARAM_TYPE], out c))
                    {
                        InstanceType = c;
                    }
                    else
                    {
                        InstanceType = 0;
                    }
                }

                if (paramValues.ContainsKey(BOMCMDINSTANCE_PARAM_DOMAIN))
                {
                    //リモートコンピューター
                    this.computerName = paramValues[BOMCMDINSTANCE_PARAM_DOMAIN];
                }

                if (paramValues.ContainsKey(BOMCMDINSTANCE_PARAM_DOMAIN_USER))
                {
                    //サービスのアカウント
                    this.account = paramValues[BOMCMDINSTANCE_PARAM_DOMAIN_USER];
                }

                if (paramValues.ContainsKey(BOMCMDINSTANCE_PARAM_DOMAIN_PASSWORD))
                {
                    //サービスのアカウントにパスワードを設定
                    this.password = BomHelperWrap.Decrypt(paramValues[BOMCMDINSTANCE_PARAM_DOMAIN_PASSWORD], PubConstant.BUFF4KSIZE);
                }

                // A user name without a password, or a password without a name, falls back to
                // LocalSystem.
                if (!string.IsNullOrEmpty(this.account) && !string.IsNullOrEmpty(this.password))
                {
                    accountType = ACCOUNT_SELECT.Account;
                }
                else
                {
                    accountType = ACCOUNT_SELECT.LocalSystem;
                }

                return true;
            }
        }
        #endregion

        #region field

        /// <summary>
        /// Maps instance ID to Instance; its keys must match the Tags in listViewInstances, since
        /// edit and delete look entries up by Tag. Dictionary.Add throws ArgumentException on a
        /// duplicate ID.
        /// </summary>
        private Dictionary<string, Instance> _instances = new Dictionary<string, Instance>();
        /// <summary>
        /// btnEdit_Click sets this while the edit wizard is open and clears it afterwards, so
        /// IsUsedLicense and IsUsedInstanceId do not count the instance being edited against
        /// itself.
        /// </summary>
        protected Instance _editInstance = null;

        #endregion

        #region Control
        /// <summary>
        /// Tags the radio buttons, fills the interval combo in enum order, sets up five list
        /// columns in the order GetColumnItems returns cells, and ends with ResetSetting, which
        /// selects the first interval and None.
        /// </summary>
        public InstancesControl()
        {
            InitializeComponent();
            // The tags must be in place before ResetSetting runs, because the ArchiveSelect setter
            // unboxes every radio's Tag and a null Tag would throw.
            radioNone.Tag = InstancesControl.ARCHIVESELECT.None;
            radioRemote.Tag = InstancesControl.ARCHIVESELECT.Remote;
            cmbArchiveInterval.Items.Add(new Common.ComboBoxItem<ArchiveInterval>
            {
                text = Properties.Resources.ArchiveInterVal30,
                type = ArchiveInterval.InterVal30,
            });
            cmbArchiveInterval.Items.Add(new Common.ComboBoxItem<ArchiveInterval>
            {
                text = Properties.Resources.ArchiveInterVal60,
                type = ArchiveInterval.InterVal60,
            });
            cmbArchiveInterval.Items.Add(new Common.ComboBoxItem<ArchiveInterval>
            {
                text = Properties.Resources.ArchiveInterVal90,
                type = ArchiveInterval.InterVal90,
            });
            cmbArchiveInterval.Items.Add(new Common.ComboBoxItem<ArchiveInterval>
            {
                text = Properties.Resources.ArchiveInterVal120,
                type = ArchiveInterval.InterVal120,
            });
            cmbArchiveInterval.Items.Add(new Common.ComboBoxItem<ArchiveInterval>
            {
                text = Properties.Resources.ArchiveInterVal180,
                type = ArchiveInterval.InterVal180,
            });
            cmbArchiveInterval.Items.Add(new Common.ComboBoxItem<ArchiveInterval>
            {
                text = Properties.Resources.ArchiveInterVal240,
                type = ArchiveInterval.InterVal240,
            });
            cmbArchiveInterval.Items.Add(new Common.ComboBoxItem<ArchiveInterval>
            {
                text = Properties.Resources.ArchiveInterVal360,
                type = ArchiveInterval.InterVal360,
            });
            cmbArchiveInterval.Items.Add(new Common.ComboBoxItem<ArchiveInterval>
            {
                text = Properties.Resources.ArchiveInterVal480,
                type = ArchiveInterval.InterVal480,
            });
            cmbArchiveInterval.Items.Add(new Common.ComboBoxItem<ArchiveInterval>
            {
                text = Properties.Resources.ArchiveInterVal720,
                type = ArchiveInterval.InterVal720,
            });
            cmbArchiveInterval.Items.Add(new Common.ComboBoxItem<ArchiveInterval>
            {
                text = Properties.Resources.ArchiveInterVal1440,
                type = ArchiveInterval.InterVal1440,
            });
            // Column order must match GetColumnItems: ID, computer, account, license detail, port.
            listViewInstances.View = View.Details;
            listViewInstances.Columns.Clear();
            listViewInstances.Columns.Add(Properties.Resources.ColumTitleInstanceID, 150, HorizontalAlignment.Left);
            listViewInstances.Columns.Add(Properties.Resources.ColumTitleComputerName, 200, HorizontalAlignment.Left);
            listViewInstances.Columns.Add(Properties.Resources.ColumTitleAccount, 150, HorizontalAlignment.Left);
            listViewInstances.Columns.Add(Properties.Resources.ColumTitleLicense, 200, HorizontalAlignment.Left);
            listViewInstances.Columns.Add(Properties.Resources.ColumTitlePort, 50, HorizontalAlignment.Left);

            _logger.AttachLogging(this.Controls);

            ResetSetting();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
        #endregion

        #region private Function
        /// <summary>
        /// The getter returns the Tag of the first checked radio button directly inside
        /// groupBoxArchive; the setter checks the radio whose Tag equals the value, radio grouping
        /// clears the other one, and the resulting CheckedChanged events call UpdateView.
        /// </summary>
        public ARCHIVESELECT ArchiveSelect
        {
            get
            {
                return
                    (ARCHIVESELECT)(from radio in groupBoxArchive.Controls.OfType<RadioButton>()
                                    where radio.Checked
                                    select radio).FirstOrDefault().Tag;
            }
            set
            {
                (from radio in groupBoxArchive.Controls.OfType<RadioButton>()
                 where (ARCHIVESELECT)radio.Tag == value
                 select radio).FirstOrDefault().Checked = true;
            }
        }

        /// <summary>
        /// The getter reads the combo on the UI thread, falling back to InterVal30 when nothing is
        /// selected; the setter selects the matching item, or index 0, which is InterVal30, when
        /// none matches.
        /// </summary>
        public ArchiveInterval ArchiveIntervalTime
        {
            get
            {
                Func<ArchiveInterval> dlg = delegate()
                {
                    if (null == cmbArchiveInterval)
                    {
                        return ArchiveInterval.InterVal30;
                    }
                    var archiveInterval = (BomEasySettingWizard.Common.ComboBoxItem<ArchiveInterval>)cmbArchiveInterval.SelectedItem;
                    if (null != archiveInterval)
                    {
                        return archiveInterval.type;
                    }

                    //見つからない場合はデフォルト
                    return ArchiveInterval.InterVal30;
                };

                // InvokeRequired is true off the control's thread; Invoke then runs dlg on that
                // thread and returns its boxed result, which is unboxed here.
                if (InvokeRequired)
                {
                    return (ArchiveInterval)Invoke(dlg);
                }
                else
                {
                    return dlg();
                }
            }
            set
            {
                var archiveInterval = (from Common.ComboBoxItem<ArchiveInterval> item in cmbArchiveInterval.Items
                                       where item.type == value
                                       select item).FirstOrDefault();

                if (null == archiveInterval)
                {
                    //見つからない場合はデフォルトを設定
                    cmbArchiveInterval.SelectedIndex = 0;
                }
                else
                {
                    cmbArchiveInterval.SelectedItem = archiveInterval;
                }
            }
        }

        /// <summary>
        /// Write-only integer form used by ImportArchive: 120 selects InterVal120, while a value
        /// with no matching member, such as 45, selects index 0.
        /// </summary>
        public int ArchiveIntervalTimeInt
        {
            set
            {
                var archiveInterval = (from Common.ComboBoxItem<ArchiveInterval> item in cmbArchiveInterval.Items
                                       where (int)item.type == value
                                       select item).FirstOrDefault();

                if (null == archiveInterval)
                {
                    //見つからない場合はデフォルトを設定
                    cmbArchiveInterval.SelectedIndex = 0;
                }
                else
                {
                    cmbArchiveInterval.SelectedItem = archiveInterval;
                }
            }
        }

        /// <summary>
        /// Enables the remote name box, browse button, interval label and combo only when Remote is
        /// selected; it runs on every radio change and at the end of ResetSetting.
        /// </summary>
        protected void UpdateView()
        {
            SuspendLayout();

            bool enable = false;
            if (this.ArchiveSelect == ARCHIVESELECT.Remote)
            {
                enable = true;
            }
            textRemote.Enabled = enable;
            btnReference.Enabled = enable;
            labelArchiveInterval.Enabled = enable;
            cmbArchiveInterval.Enabled = enable;

            ResumeLayout();
        }
        #endregion

        #region インスタンス設定ウィザード

        // ウィザードページインデックス
        private enum WIZARD_IDX
        {
            /// <summary>
            /// Keys into wizard.WizardPages; Instance2Wizard passes them to PreviousPageAction and
            /// NextPageAction, so they must match the keys CreateInstanceWizard registers.
            /// </summary>
            license = 1,
            instanceService = 2,
            account = 3,
            import = 4,
            complete = 5,

        }

        /// <summary>
        /// Builds a new InstanceWizard linked back to this control, registers the five pages under
        /// their WIZARD_IDX keys, then hands the wizard to each page that yields an
        /// IAttachInstanceWizard. An exception while getting the interface is logged and the loop
        /// continues with the next page.
        /// </summary>
        private InstanceWizard CreateInstanceWizard()
        {
            var wizard = new InstanceWizard();
            wizard.AttachInstancesControl(this);
            wizard.Text = Properties.Resources.InstanceWizardTitle;

            var licenseControl = new LicenseControl();
            var instanceServiceControl = new InstanceServiceControl();
            var accountControl = new AccountControl();
            var importControl = new ImportControl();
            var completeControl = new CompleteControl();

            wizard.WizardPages.Add((int)WIZARD_IDX.license, licenseControl);
            wizard.WizardPages.Add((int)WIZARD_IDX.instanceService, instanceServiceControl);
            wizard.WizardPages.Add((int)WIZARD_IDX.account, accountControl);
            wizard.WizardPages.Add((int)WIZARD_IDX.import, importControl);
            wizard.WizardPages.Add((int)WIZARD_IDX.complete, completeControl);

            foreach (var page in wizard.WizardPages.Values)
            {
                // DownCast（Interfaceを実装していたらinterfaceにキャストする）
                try
                {
                    IAttachInstanceWizard wizardPage = ClassAsInterface<IAttachInstanceWizard, IWizardPage>.GetInterface(page);
                    if (null != wizardPage)
                    {
                        wizardPage.AttachInstanceWizard(wizard);
                    }
                }
                catch (Exception ex)
                {
                    _logger.LoggingException(string.Format(PubResource.DownCastInterface, typeof(IAttachInstanceWizard).FullName), ex);
                }
            }
            return wizard;
        }

        /// <summary>
        /// Finds each page by its type rather than by key and copies its values into a new
        /// Instance; all four page types must be present, since their properties are read without
        /// null checks.
        /// </summary>
        private Instance Wizard2Instance(InstanceWizard wizard)
        {
            //現在の設定 -> インスタンス
            LicenseControl licenseControl = null;
            InstanceServiceControl instanceServiceControl = null;
            AccountControl accountControl = null;
            ImportControl importControl = null;

            foreach (var page in wizard.WizardPages)
            {
                if (page.Value is LicenseControl)
                {
                    licenseControl = (LicenseControl)page.Value;
                }
                else if (page.Value is InstanceServiceControl)
                {
                    instanceServiceControl = (InstanceServiceControl)page.Value;
                }
                else if (page.Value is AccountControl)
                {
                    accountControl = (AccountControl)page.Value;
                }
                else if (page.Value is ImportControl)
                {
                    importControl = (ImportControl)page.Value;
                }
            }

            return new Instance
            {
                //interface
                license = licenseControl.License,
                instanceType = instanceServiceControl.InstanceType,
                computerName = instanceServiceControl.ComputerName,
                instanceIdSelect = instanceServiceControl.InstanceIDSelect,
                instanceId = instanceServiceControl.InstanceID,
                startupType = instanceServiceControl.ServiceStartType,
                accountType = accountControl.AccountSelect,
                account = accountControl.AccountName,
                password = accountControl.AccountPassword,
                importFiles = importControl.ImportFiles,
            };
        }

        /// <summary>
        /// Loads an existing instance into the wizard one page at a time in WIZARD_IDX order: a
        /// page's values are set, PreviousPageAction is called for it, then NextPageAction for the
        /// following page before that page receives its values.
        /// </summary>
        private void Instance2Wizard(InstanceWizard wizard, Instance instance)
        {
            //インスタンス -> 現在の設定
            int page_idx = 1;
            LicenseControl licenseControl = null;
            InstanceServiceControl instanceServiceControl = null;
            AccountControl accountControl = null;
            ImportControl importControl = null;

            foreach (var page in wizard.WizardPages)
            {
                if (page.Value is LicenseControl)
                {
                    licenseControl = (LicenseControl)page.Value;
                    licenseControl.License = instance.license;
                    wizard.PreviousPageAction(page_idx);
                    page_idx++;
                }
                else if (page.Value is InstanceServiceControl)
                {
                    instanceServiceControl = (InstanceServiceControl)page.Value;
                }
                else if (page.Value is AccountControl)
                {
                    accountControl = (AccountControl)page.Value;
                }
                else if (page.Value is ImportControl)
                {
                    importControl = (ImportControl)page.Value;
                }
            }

            //--インスタンス更新
            licenseControl.License = instance.license;
            // The license is set again after the scan, so the license page has gone through
            // PreviousPageAction twice before the instance page is entered.
            wizard.PreviousPageAction((int)WIZARD_IDX.license);
            wizard.NextPageAction((int)WIZARD_IDX.instanceService);
            instanceServiceControl.InstanceType = instance.instanceType;
            instanceServiceControl.ComputerName = instance.computerName;
            instanceServiceControl.InstanceIDSelect = instance.instanceIdSelect;
            instanceServiceControl.InstanceID = instance.instanceId;
            instanceServiceControl.SaveInstanceType = instance.instanceType;
            instanceServiceControl.ServiceStartType = instance.startupType;
            wizard.PreviousPageAction((int)WIZARD_IDX.instanceService);
            wizard.NextPageAction((int)WIZARD_IDX.account);
            accountControl.AccountSelect = instance.accountType;
            accountControl.BeforeAccountSelect = instance.accountType;
            accountControl.AccountName = instance.account;
            accountControl.AccountPassword = instance.password;
            wizard.PreviousPageAction((int)WIZARD_IDX.account);
            wizard.NextPageAction((int)WIZARD_IDX.import);
            importControl.ImportFiles = instance.importFiles;
            wizard.PreviousPageAction((int)WIZARD_IDX.import);
            //通常実行時に、editモードを抜ける
            licenseControl.IsEditInit = true;
            instanceServiceControl.IsEditInit = true;
            accountControl.IsEditInit = true;
            importControl.IsEditInit = true;
        }
        #endregion

        #region ウィザード

        /// <summary>
        /// The row Tag holds the raw instanceId, not the first column's text, so edit and delete
        /// can find the entry in _instances even when the column shows the local-computer label.
        /// </summary>
        private void InstanceListViewAdd(Instance instance)
        {
            var item = new ListViewItem(GetColumnItems(instance));
            item.Tag = instance.instanceId;
            listViewInstances.Items.Add(item);
        }

        /// <summary>
        /// Returns the five cells in column order. Port is filled only for LINUX and VM: LINUX
        /// shows a parsed port or a blank, while VM shows a parsed port or 0. The computer cell
        /// shows the label for LOCAL and the host part from Computer for every other type.
        /// </summary>
        protected string[] GetColumnItems(Instance instance)
        {
            string port = "";
            if (instance.instanceType == INSTANCE_TYPE.LINUX)
            {
                if (instance.port != -1)
                {
                    port = instance.port.ToString();
                }
            }
            else if (instance.instanceType == INSTANCE_TYPE.VM)
            {
                if (instance.port != -1)
                {
                    port = instance.port.ToString();
                }
                else
                {
                    port = 0.ToString();
                }
            }
            return new string[]{
                    instance.ViewInstanceId,
                    instance.instanceType == INSTANCE_TYPE.LOCAL ? instance.ViewComputerName : instance.Computer,
                    instance.username,
                    instance.license.keyDetail,
                    port};
        }


        #endregion

        #region event
        // 追加を押下された
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Counts the instance about to be added, so with 32 rows the test 32 < 33 is true and
            // the warning is shown.
            if (PROPVALUE_MAX_INSTANCE < listViewInstances.Items.Count + 1)
            {
                _logger.LoggingMessageBox(NLog.LogLevel.Warn, string.Format(Properties.Resources.AddInstanceMaxError, PROPVALUE_MAX_INSTANCE), this.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            var dlg = CreateInstanceWizard();
            // LoadWizard runs before ShowDialog here; in btnEdit_Click, Instance2Wizard runs
            // before it.
            dlg.LoadWizard();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                //インスタンス追加
                var instance = this.Wizard2Instance(dlg);
                // Dictionary.Add throws ArgumentException if this ID is already registered.
                _instances.Add(instance.instanceId, instance);

                //リスト更新
                InstanceListViewAdd(instance);
                _logger.Info("Instance Add " + instance.ToString());
            }
            dlg = null;
        }
        #endregion

        #region IWizardPage メンバ

        public void Cancel()
        {
            //キャンセルするものがないのでここでは何もしない
        }

        public UserControl Content
        {
            get { return this; }
        }

        /// <summary>
        /// With Remote selected, the remote name must be non-empty and pass
        /// CommonUtil.IsValidateSQLServer; in every case at least one instance must be registered.
        /// The empty-list case both logs and shows its own message box.
        /// </summary>
        public bool IsValid
        {
            get
            {
                //入力規則
                if (this.ArchiveSelect == ARCHIVESELECT.Remote)
                {
                    //リモートコンピューター入力規則
                    if (!CommonUtil.IsTextBoxNotEmpty(textRemote))
                    {
                        _logger.ValidateLoggingMessageBox(Properties.Resources.RemoteComputerEmptyError);
                        return false;
                    }
                    if (!CommonUtil.IsValidateSQLServer(textRemote))
                    {
                        _logger.ValidateLoggingMessageBox(PubResource.ComputerFormatError);
                        return false;
                    }
                }
                if (0 >= _instances.Count)
                {
                    _logger.ValidateLoggingMessage(Properties.Resources.InstanceNoRegistration);
                    MessageBox.Show(Properties.Resources.InstanceNoRegistration, Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                return true;
            }
        }

        public void Load()
        {
        }

        /// <summary>
        /// Writes nothing to disk and only logs the archive choice and each entry; each entry is a
        /// KeyValuePair, whose ToString prints the key and the Instance text in square brackets.
        /// </summary>
        public void Save()
        {
            //logにビュー設定表示
            if (this.ArchiveSelect == ARCHIVESELECT.Remote)
            {
                _logger.Info(string.Format(Properties.Resources.ArchiveLog, textRemote.Text, (int)this.ArchiveIntervalTime));
            }

            foreach (var instance in _instances)
            {
                _logger.Info(instance.ToString());
            }
        }

        public string SubTitle
        {
            get { return Properties.Resources.InstancesSubTitle; }
        }

        public string Title
        {
            get { return Properties.Resources.InstancesTitle; }
        }

        #endregion

        #region IFileImportExport メンバ

        /// <summary>
        /// Resets the selection to None, then reads the server name and interval from the archive
        /// INI. Remote is selected and true returned only when the name is non-empty and the
        /// interval parses; a missing file returns false with None selected. The read name stays in
        /// textRemote even when the interval does not parse.
        /// </summary>
        public bool ImportArchive(string importRootPath)
        {
            bool ret = false;
            this.ArchiveSelect = ARCHIVESELECT.None;

            // ファイルを読み込み可能チェック
            string sqlSevConfigPath = InstallerFileSettings.MakeInstanceArchiveConfigPath(importRootPath);
            if (!File.Exists(sqlSevConfigPath))
            {
                _logger.Info(string.Format(Properties.Resources.ArchiveIniNothing, sqlSevConfigPath));
                return false;
            }

            var ini = new IniFileUtil(sqlSevConfigPath);
            textRemote.Text = ini[ArcXmlSection, ArcXmlKeyServerName];
            int interval;
            bool intervalParsed = int.TryParse(ini[ArcXmlSection, ArcXmlKeyInterval], out interval);
            if (intervalParsed)
            {
                // An interval with no matching member selects the first combo item through
                // ArchiveIntervalTimeInt.
                this.ArchiveIntervalTimeInt = interval;
            }
            ini = null;

            if (!string.IsNullOrEmpty(textRemote.Text) && intervalParsed)
            {
                this.ArchiveSelect = ARCHIVESELECT.Remote;
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Reads both flags from the Instances section, passing 1 as the default for a missing key;
        /// 0 clears a box, any other integer checks it, and a value that does not parse leaves it
        /// checked. Returns true whenever the file exists.
        /// </summary>
        public bool ImportInstancesAll(string importRootPath)
        {
            string instancesConfigPath = InstallerFileSettings.MakeInstanceInstancesConfigPath(importRootPath);
            if (!File.Exists(instancesConfigPath))
            {
                _logger.Info(string.Format(Properties.Resources.InstancesIniNothing, instancesConfigPath));
                return false;
            }

            var instancesIni = new IniFileUtil(instancesConfigPath);

            checkMonAutoMake.Checked = true;
            int work;
            if (int.TryParse(instancesIni.GetValue(InstancesSection, MonitorAutoMake, (1).ToString()), out work))
            {
                if (work == 0)
                {
                    checkMonAutoMake.Checked = false;
                }
                else
                {
                    checkMonAutoMake.Checked = true;
                }
            }

            checkServiceStart.Checked = true;
            if (int.TryParse(instancesIni.GetValue(InstancesSection, NoServiceStart, (1).ToString()), out work))
            {
                if (work == 0)
                {
                    checkServiceStart.Checked = false;
                }
                else
                {
                    checkServiceStart.Checked = true;
                }
            }
            return true;
        }

        /// <summary>
        /// Treats each subfolder of the environment instance path as one instance named by its ID.
        /// A folder is skipped with a warning when its config INI or same-named license file is
        /// missing or its Parameter line fails to parse. Instances are added to the existing
        /// dictionary and list without clearing them, and false is returned when a root folder is
        /// missing or the dictionary ends up empty.
        /// </summary>
        public bool ImportInstances(string importRootPath)
        {
            bool ret = true;

            //Manual/instances以下にあるPathのみ
            string manualInstance = InstallerFileSettings.MakeEnvironmentInstancePath(importRootPath);
            string manualLicense = InstallerFileSettings.MakeLicensePath(importRootPath);
            if (!Directory.Exists(manualInstance))
            {
                _logger.Info(string.Format(PubResource.NotFoundExistFolder, manualInstance));
                return false;
            }
            if (!Directory.Exists(manualLicense))
            {
                _logger.Info(string.Format(PubResource.NotFoundExistFolder, manualLicense));
                return false;
            }

            foreach (string hostPath in Directory.GetDirectories(manualInstance))
            {
                _logger.Debug("instanceFolder:" + hostPath);
                // Path.GetFileName on a directory path yields its last segment, which is the
                // instance ID used for both the config and license paths.
                string configPath = InstallerFileSettings.MakeInstanceInstanceConfigPath(importRootPath, Path.GetFileName(hostPath));
                string licensePath = Path.Combine(manualLicense, Path.GetFileName(hostPath));
                if (!File.Exists(configPath))
                {
                    _logger.Warn(string.Format(PubResource.NotFoundExistFile, configPath));
                    continue;
                }
                if (!File.Exists(licensePath))
                {
                    _logger.Warn(string.Format(PubResource.NotFoundExistFile, licensePath));
                    continue;
                }

                //インスタンス
                var instance = new Instance();
                var ini = new IniFileUtil(configPath);
                string bomCmdInstanceParameter = ini[BomCmdInstanceSection, BomCmdInstanceKeyParameter];
                var paramValue = new Dictionary<string, string>();

                // A false return skips the folder before anything is stored, so no partly filled
                // instance is added.
                if (!BomHelperWrap.CommandLine2Array(bomCmdInstanceParameter, paramValue, PubConstant.BUFF256, PubConstant.BUFF4KSIZE))
                {
                    _logger.Warn(string.Format(Properties.Resources.CommandParameterError, bomCmdInstanceParameter));
                    continue;
                }

                // The ID is set before CommandToMember because that method compares it with the
                // local-ID resource to choose instanceIdSelect.
                instance.instanceId = Path.GetFileName(hostPath);
                instance.CommandToMember(paramValue);

                // Startup type is applied after CommandToMember; an unrecognized value becomes
                // AUTOMATIC through the setter.
                instance.ScStartUpType = ini[ServiceSection, ServiceKeyStartUp];
                ini = null;

                // insatanceIdから監視テンプレートを取得
                var importFiles = new List<string>();
                foreach (var template in Directory.GetFiles(hostPath))
                {
                    // Only files whose extension is .cab, compared case-insensitively, are
                    // checked. A file is kept when BomHelperWrap.InstanceMatchMonitorTemplate
                    // accepts it for this instance's connection type; otherwise the text it wrote
                    // into errorMessage, sized by the builder's capacity, is logged as a warning.
                    if (0 == string.Compare(Path.GetExtension(template), ".cab", true))
                    {
                        int conType = Instance.InstanceType2ConType(instance.instanceType);
                        var errorMessage = new System.Text.StringBuilder(PubConstant.BUFF4KSIZE);
                        uint buflen = (uint)errorMessage.Capacity;
                        // テンプレートファイルの内容とインスタンス情報の整合性チェック
                        if (BomHelperWrap.InstanceMatchMonitorTemplate(conType, template, errorMessage, buflen))
                        {
                            importFiles.Add(template);
                        }
                        else
                        {
                            string message = string.Format(Properties.Resources.ImportMonitorTemplateError, errorMessage.ToString());
                            _logger.Warn(message, Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                instance.importFiles = importFiles.ToArray();

                //ライセンス
                var licenceIni = new IniFileUtil(licensePath);
                // The key is decoded by BomLicense; a key that fails decoding leaves the license
                // fields at their defaults and the instance is still added.
                instance.license = new BomLicense(licenceIni[LicenceSection, LicenceKey]);
                licenceIni = null;
                _logger.Info(string.Format(Properties.Resources.ImportInstanceInfo, instance.ToString()));
                // Add throws if the ID is already in _instances, for example when ImportFile runs
                // twice without ResetSetting in between.
                _instances.Add(instance.instanceId, instance);

                //リスト更新
                InstanceListViewAdd(instance);
                instance = null;
            }
            // Tests the whole dictionary, so this returns true if instances were present before
            // even when no folder here was imported.
            if (0 >= _instances.Count)
            {
                _logger.Info(Properties.Resources.ImportInstanceNothing);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Returns the page to its starting state; the list and the dictionary are cleared together
        /// so their keys stay in step.
        /// </summary>
        public void ResetSetting()
        {
            this.cmbArchiveInterval.SelectedIndex = 0;
            this.listViewInstances.Items.Clear();
            this._instances.Clear();
            this.ArchiveSelect = ARCHIVESELECT.None;
            textRemote.Text = "";
            // 表示を更新
            this.UpdateView();
        }

        /// <summary>
        /// All three imports always run because each result is stored before they are combined; the
        /// return is true if any one of them found its data.
        /// </summary>
        public bool ImportFile(string importRootPath)
        {
            //これらのファイルを一括して扱う
            bool bret1 = this.ImportInstances(importRootPath);
            bool bret2 = this.ImportArchive(importRootPath);
            bool bret3 = this.ImportInstancesAll(importRootPath);
            return (bret1 || bret2 || bret3);
        }

        /// <summary>
        /// Creates the instance and license folders, then with Remote selected writes the
        /// environment archive file and the archive INI, then the two flags, then one folder per
        /// instance. The first failing step returns false and leaves earlier output on disk; with
        /// None selected no archive files are written.
        /// </summary>
        public bool ExportFile(string exportRootPath)
        {
            // LocalComputerの設定
            Directory.CreateDirectory(InstallerFileSettings.MakeEnvironmentInstancePath(exportRootPath));
            Directory.CreateDirectory(InstallerFileSettings.MakeLicensePath(exportRootPath));
            if (this.ArchiveSelect == ARCHIVESELECT.Remote)
            {
                Directory.CreateDirectory(InstallerFileSettings.MakeEnvironmentConfigPath(exportRootPath));
                if (!ExportEnvironmentArchive(exportRootPath))
                {
                    return false;
                }

                //リモートコンピュータ-をリモートに設定
                string archivePath = InstallerFileSettings.MakeInstanceArchiveConfigPath(exportRootPath);
                var archiveIni = new IniFileUtil(archivePath);
                archiveIni[ArcXmlSection, ArcXmlKeyServerName] = textRemote.Text;
                archiveIni[ArcXmlSection, ArcXmlKeyInterval] = ((int)this.ArchiveIntervalTime).ToString();
                _logger.Info(string.Format(PubResource.SaveFileLog, archivePath));
            }

            // インスタンスの設定
            var instancesIni = new IniFileUtil(InstallerFileSettings.MakeInstanceInstancesConfigPath(exportRootPath));
            // Convert.ToInt32 turns true into 1 and false into 0, the values ImportInstancesAll
            // reads back.
            instancesIni[InstancesSection, MonitorAutoMake] = Convert.ToInt32(this.checkMonAutoMake.Checked).ToString();
            instancesIni[InstancesSection, NoServiceStart] = Convert.ToInt32(this.checkServiceStart.Checked).ToString();
            foreach (var instance in _instances)
            {
                if (!ExportInstanceData(exportRootPath, instance.Value))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Puts the remote name under ARC_00 with a fixed ARC_COUNT entry and writes them with
        /// BomXml.Write to the environment archive path; the only return value is true.
        /// </summary>
        private bool ExportEnvironmentArchive(string exportRootPath)
        {
            var arcxml = new ConfigDictionary();
            arcxml.Config.Add("ARC_00", this.textRemote.Text);
            arcxml.Config.Add("ARC_COUNT", "10");
            _logger.Info(string.Format(PubResource.SaveData, arcxml.ToString()));

            string savepath = InstallerFileSettings.MakeEnvironmentArchiveConfigPath(exportRootPath);
            // 環境設定のアーカイブファイルを暗号化して出力
            BomXml.Write(arcxml, savepath);
            _logger.Info(string.Format(PubResource.SaveFileLog, savepath));
            return true;
        }

        /// <summary>
        /// A LOCAL instance that uses the computer ID is written under the local-ID resource name
        /// instead of its instanceId, the name CommandToMember recognizes on import. Writes the
        /// command line and startup type to the instance INI, copies every template into the
        /// instance folder, and writes the license key and count to a license file named by the
        /// same ID.
        /// </summary>
        private bool ExportInstanceData(string exportRootPath, Instance instance)
        {
            _logger.Info(string.Format(PubResource.SaveData, instance.ToString()));
            string instanceID;
            if (instance.instanceType == INSTANCE_TYPE.LOCAL && instance.instanceIdSelect == INSTANCEIDSELECT.Computer)
            {
                instanceID = Properties.Resources.InstanceIdLocal;
            }
            else
            {
                instanceID = instance.instanceId;
            }
            string hostDirectoryPath = InstallerFileSettings.MakeEnvironmentInstanceIDPath(exportRootPath, instanceID);
            Directory.CreateDirectory(hostDirectoryPath);
            //--環境設定(BOMManager)
            //ENVIRONMENT_INSTANCE_ID_CONFIG_FILE
            string instanceConfigPath = InstallerFileSettings.MakeInstanceInstanceConfigPath(exportRootPath, instanceID);
            var instanceIni = new IniFileUtil(instanceConfigPath);
            instanceIni[BomCmdInstanceSection, BomCmdInstanceKeyParameter] = instance.CommandLine;
            instanceIni[ServiceSection, ServiceKeyStartUp] = instance.ScStartUpType;
            _logger.Info(string.Format(PubResource.SaveFileLog, instanceConfigPath));

            // Keeps, per template file name, the next suffix number to try, so repeated names
            // among importFiles are copied to distinct files.
            var ctFilesDic = new Dictionary<string, int>(instance.importFiles.Count());

            // テンプレートの書き出し
            foreach (var ctFile in instance.importFiles)
            {
                // ファイル名でディレクトリから検索
                string fileName = Path.GetFileName(ctFile);

                if (!ctFilesDic.ContainsKey(fileName))
                {
                    ctFilesDic.Add(fileName, 0);
                }
                int index = ctFilesDic[fileName];

                // 一時的な保存先ディレクトリ
                string insertFileName = Path.Combine(hostDirectoryPath, fileName);

                // While the target exists, tries name_000.ext, name_001.ext and so on: three files
                // all named a.cab are copied as a.cab, a_000.cab and a_001.cab.
                while (File.Exists(insertFileName))
                {
                    // 結合したファイル名
                    string connectName = Path.GetFileNameWithoutExtension(ctFile) + "_" + index.ToString("000") + Path.GetExtension(ctFile);
                    insertFileName = Path.Combine(hostDirectoryPath, connectName);
                    index++;
                }
                ctFilesDic[fileName] = index;

                _logger.Info(string.Format(PubResource.CopyInfo, ctFile, insertFileName));

                // ファイルをコピー
                File.Copy(ctFile, insertFileName);
            }

            // ライセンスの書き出し
            string licenseConfigPath = Path.Combine(InstallerFileSettings.MakeLicensePath(exportRootPath), instanceID);
            var manualLicenseIni = new IniFileUtil(licenseConfigPath);
            manualLicenseIni[LicenceSection, LicenceKey] = instance.license.license;
            manualLicenseIni[LicenceSection, LicenseKeyNum] = instance.license.licenceNum.ToString();
            return true;
        }
        #endregion

        /// <summary>
        /// Opens a computer browser starting at the network neighborhood and copies the chosen
        /// DisplayPath into textRemote; any exception is logged and shown in a message box instead
        /// of propagating.
        /// </summary>
        private void btnReference_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowser fd = new FolderBrowser();
                fd.SetOptionField(FolderBrowser.OPTIONFIELD.BIF_RETURNONLYFSDIRS, false);
                fd.SetOptionField(FolderBrowser.OPTIONFIELD.BIF_DONTGOBELOWDOMAIN, false);
                fd.SetOptionField(FolderBrowser.OPTIONFIELD.BIF_NEWDIALOGSTYLE, false);
                // 下条件なくしたらリモートサーバーを参照できない
                fd.SetOptionField(FolderBrowser.OPTIONFIELD.BIF_BROWSEFORCOMPUTER, true);

                //開始位置をTopに設定
                fd.StartLocation = BomEasySettingWizard.Common.FolderBrowser.FolderID.NetworkNeighborhood;

                var rtn = fd.ShowDialog();
                if (rtn == DialogResult.OK)
                {
                    this.textRemote.Text = fd.DisplayPath;
                }
            }
            catch (Exception ex)
            {
                _logger.LoggingExceptionMessageBox(PubResource.NetworkComputerSelectDialogError, ex, true);
            }
        }

        /// <summary>
        /// RadioButtonのCheckedChanged
        /// </summary>
        private void radio_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler.
            UpdateView();
        }

        // システム設定情報の編集に移行
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Works only on the first selected row. If the edited ID differs from the old one, the
            // old key is removed before the new one is added; otherwise the entry is replaced in
            // place. The row's cells and Tag are then rewritten from GetColumnItems, and
            // cancelling the wizard leaves dictionary and row unchanged.
            if (0 < listViewInstances.SelectedItems.Count)
            {
                var selectedItem = listViewInstances.SelectedItems[0];
                string instanceId = (string)selectedItem.Tag;
                _editInstance = _instances[instanceId];
                string viewInstance = _editInstance.ViewInstanceId;

                _logger.Info(Properties.Resources.InstanceEditStart + "InstanceID: " + instanceId + "(" + viewInstance + ")");

                var dlg = CreateInstanceWizard();
                //ウィザードに値を初期化
                Instance2Wizard(dlg, _editInstance);
                dlg.LoadWizard();
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    //インスタンス追加
                    var instance = this.Wizard2Instance(dlg);

                    //一致しない場合は最初にremoveする。
                    if (_editInstance.instanceId != instance.instanceId)
                    {
                        // Add still throws if the new ID already belongs to another instance.
                        _instances.Remove(_editInstance.instanceId);
                        _instances.Add(instance.instanceId, instance);
                    }
                    else
                    {
                        _instances[instance.instanceId] = instance;
                    }

                    //リスト更新
                    string[] item = GetColumnItems(instance);
                    for (int i = 0; i < item.Count(); i++)
                    {
                        if (i == 0)
                        {
                            selectedItem.Text = item[i];
                        }
                        else
                        {
                            // Cells after the first are SubItems 1 to 4; SubItems[0] is the item
                            // text set in the branch above.
                            selectedItem.SubItems[i].Text = item[i];
                        }
                    }
                    selectedItem.Tag = instance.instanceId;
                    viewInstance = instance.ViewInstanceId;
                    _logger.Info(string.Format("Instance edit {0}\r\n to\r\n {1}", _editInstance.ToString(), instance.ToString()));
                }
                dlg = null;
                _editInstance = null;
                _logger.Info(Properties.Resources.InstanceEditEnd + "InstanceID: " + selectedItem.Tag + "(" + viewInstance + ")");
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            // Asks once per selected row and removes each confirmed row from both the dictionary
            // and the list, using its Tag as the key.
            foreach (ListViewItem item in listViewInstances.SelectedItems)
            {
                string instanceId = (string)item.Tag;
                DialogResult rtn = MessageBox.Show(string.Format(Properties.Resources.SelectInstanceDeleteAreYouSure, instanceId), Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (rtn == DialogResult.Yes)
                {
                    _instances.Remove((string)item.Tag);
                    listViewInstances.Items.Remove(item);
                    _logger.Info("delete InstanceID: " + item.Tag + "(" + instanceId + ")");
                }
            }
        }

        /// <summary>
        /// Stops at the first instance holding this key and returns true, unless the key is also
        /// the license of the instance under edit, so an edit may keep its own license.
        /// </summary>
        public bool IsUsedLicense(string license)
        {
            bool rtn = false;
            foreach (var instance in _instances.Values)
            {
                if (instance.license.license == license)
                {
                    rtn = true;
                    if (null != _editInstance && (license == _editInstance.license.license))
                    {
                        rtn = false;
                    }
                    break;
                }
            }
            return rtn;
        }

        /// <summary>
        /// True when the ID is already a key in _instances, except when it equals the ID of the
        /// instance under edit, so an unchanged ID passes while editing.
        /// </summary>
        public bool IsUsedInstanceId(string instanceid)
        {
            bool rtn = false;
            if (_instances.ContainsKey(instanceid))
            {
                rtn = true;
            }
            if ((null != _editInstance) && (instanceid == _editInstance.instanceId))
            {
                rtn = false;
            }
            return rtn;
        }
    }
}
