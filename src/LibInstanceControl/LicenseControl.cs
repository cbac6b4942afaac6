/*
 * Implements a wizard page that takes a license key split across five text boxes, checks it and
 * keeps the result as a BomLicense. Typing or pasting into the first box spreads the text over the
 * boxes in 5-character chunks, and each later box moves focus onward once it holds five
 * characters. IsGetLicenseKeyInfo joins the boxes in list order and passes the key to
 * BomHelperWrap. IsGetSetLicenseKeyInfo shows the outcome in textKeyInfo. IsValid also requires
 * one of four accepted product codes and asks the attached InstanceWizard whether the key is
 * already used. AttachInstanceWizard must be called before IsValid is read.
 */
namespace LibInstanceControl
{
    using NLog;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Text;
    using System.Windows.Forms;
    using LibPluginInterface;
    using BomEasySettingWizard;

    public partial class LicenseControl : UserControl, IWizardPage, IAttachInstanceWizard, ILicense
    {
        private static readonly LoggerEx _logger = (LoggerEx)LogManager.GetCurrentClassLogger(typeof(LoggerEx));
        /// <summary>
        /// Assigned only by the License setter or by a successful IsValid.
        /// </summary>
        private InstancesControl.BomLicense _bomLicense;
        protected InstanceWizard _instanceWizard;


        /// <summary>
        /// The setter writes the whole stored key into textLicense1, whose TextChanged handler then
        /// splits it across the five boxes when it has at least five characters.
        /// </summary>
        public InstancesControl.BomLicense License
        {
            get { return this._bomLicense; }
            set
            {
                _bomLicense = value;
                textLicense1.Text = _bomLicense.license;
            }
        }

        /// <summary>
        /// List order sets both the order in which box texts are joined into the key and the order
        /// in which focus moves between boxes.
        /// </summary>
        List<TextBox> _licenseBoxs = new List<TextBox>(5);

        public LicenseControl()
        {
            InitializeComponent();
            _licenseBoxs.Add(textLicense1);
            _licenseBoxs.Add(textLicense2);
            _licenseBoxs.Add(textLicense3);
            _licenseBoxs.Add(textLicense4);
            _licenseBoxs.Add(textLicense5);
            // Runs after InitializeComponent, so the child controls passed in already exist.
            _logger.AttachLogging(this.Controls);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
        #region ICancel メンバ
        public void Cancel()
        {
        }
        #endregion

        #region IWizardPage メンバ
        public UserControl Content
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Fails with a message box if the key lookup fails, if the product code is not one of the
        /// four listed, or if the wizard reports the key as used. On success it replaces
        /// _bomLicense with the looked-up values.
        /// </summary>
        public bool IsValid
        {
            get
            {
                string licenseKey;
                uint productCode;
                uint term;
                uint licenceNum;
                uint addInfo;
                string keyDetail;
                // Also refreshes textKeyInfo as a side effect, so the detail text changes every
                // time IsValid is read.
                bool isOK = IsGetSetLicenseKeyInfo(out licenseKey, out productCode, out term, out licenceNum, out addInfo, out keyDetail);
                if (isOK)
                {
                    switch (productCode)
                    {
                        case 25100:
                        case 26100:
                        case 27100:
                        case 32100:
                            isOK = true;
                            break;
                        default:
                            isOK = false;
                            break;
                    }
                }
                if (!isOK)
                {
                    _logger.ValidateLoggingMessageBox(Properties.Resources.InstanceLicenseError);
                    return false;
                }
                // Uses _instanceWizard, so this throws NullReferenceException if
                // AttachInstanceWizard has not been called.
                if (_instanceWizard.IsUsedLicense(licenseKey))
                {
                    _logger.ValidateLoggingMessageBox(Properties.Resources.LicenseUsedError);
                    return false;
                }
                _bomLicense = new InstancesControl.BomLicense(
                    licenseKey, productCode, term, licenceNum, addInfo, keyDetail);
                return true;
            }
        }

        public void Load()
        {
            // Only on the first Load after IsEditInit is set. It re-runs the lookup to fill
            // textKeyInfo for a key already in the boxes, ignoring the result. The flag is then
            // cleared, so later loads skip this.
            if (IsEditInit)
            {
                StringBuilder sb = new StringBuilder(25);
                foreach (TextBox textBox in _licenseBoxs)
                {
                    sb.Append(textBox.Text);
                }
                // 25 is five boxes of five characters. Shorter text skips the lookup, and
                // textKeyInfo keeps its current text.
                if (25 <= sb.Length)
                {
                    string licenseKey;
                    uint productCode;
                    uint term;
                    uint licenceNum;
                    uint addInfo;
                    string keyDetail;
                    IsGetSetLicenseKeyInfo(out licenseKey, out productCode, out term, out licenceNum, out addInfo, out keyDetail);
                }
            }
            IsEditInit = false;
            textLicense1.Focus();
        }

        public void Save()
        {
        }

        public string SubTitle
        {
            get
            {
                return Properties.Resources.LicenseSubTitle;
            }
        }

        public string Title
        {
            get
            {
                return Properties.Resources.LicenseTitle;
            }
        }
        #endregion

        /// <summary>
        /// ライセンスキー情報クリア
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Clearing textLicense1 raises its TextChanged handler, but with zero characters it
            // does nothing.
            this.SuspendLayout();
            foreach (TextBox textBox in _licenseBoxs)
            {
                textBox.Text = "";
            }
            this.ResumeLayout();
        }

        /// <summary>
        /// ライセンスキー情報確認 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            string licenseKey;
            uint productCode;
            uint term;
            uint licenceNum;
            uint addInfo;
            string keyDetail;
            // Only refreshes the textKeyInfo display; the result and out values are discarded.
            IsGetSetLicenseKeyInfo(out licenseKey, out productCode, out term, out licenceNum, out addInfo, out keyDetail);
        }

        /// <summary>
        /// ライセンスキー情報の取得
        /// </summary>
        /// <param name="licenseKey"></param>
        /// <param name="productCode"></param>
        /// <param name="term"></param>
        /// <param name="licenceNum"></param>
        /// <param name="addInfo"></param>
        /// <param name="keyDetail"></param>
        /// <returns></returns>
        private bool IsGetSetLicenseKeyInfo(out string licenseKey, out uint productCode, out uint term, out uint licenceNum, out uint addInfo, out string keyDetail)
        {
            bool result = IsGetLicenseKeyInfo(out licenseKey, out productCode, out term, out licenceNum, out addInfo, out keyDetail);
            // The key counts as valid here only when the lookup succeeds, the detail text is
            // non-empty and BomHelperWrap.IsNowBomLicense accepts the product code. Otherwise the
            // page shows the disabled-key text and the method returns false, even if the lookup
            // itself succeeded.
            if (result && 0 < keyDetail.Length && BomHelperWrap.IsNowBomLicense(productCode))
            {
                textKeyInfo.Text = keyDetail.ToString();
            }
            else
            {
                textKeyInfo.Text = Properties.Resources.LicenseDisabledKey;
                result = false;
            }
            return result;
        }

        /// <summary>
        /// ライセンスキー情報の取得
        /// </summary>
        /// <param name="licenseKey"></param>
        /// <param name="productCode"></param>
        /// <param name="term"></param>
        /// <param name="licenceNum"></param>
        /// <param name="addInfo"></param>
        /// <param name="keyDetail"></param>
        /// <returns></returns>
        private bool IsGetLicenseKeyInfo(out string licenseKey, out uint productCode, out uint term,out uint licenceNum, out uint addInfo, out string keyDetail)
        {
            StringBuilder sb = new StringBuilder(25);
            foreach (TextBox textBox in _licenseBoxs)
            {
                sb.Append(textBox.Text);
            }
            // Callers see these defaults for every out value the helper does not set.
            licenseKey = "";
            productCode = 0;
            term = 0;
            licenceNum = 0;
            addInfo = 0;
            keyDetail = "";

            bool ret = false;
            licenseKey = sb.ToString();
            // Only a row of asterisks as long as the key is logged, not the key text.
            _logger.Info("License:" + new string('*', sb.Length));
            ret = BomHelperWrap.GetLicenseKeyInfo(sb.ToString(), out productCode, out term, out licenceNum, out addInfo, out keyDetail);
            if (ret)
            {
                _logger.Info(string.Format(Properties.Resources.LicenseInfo, productCode, term, licenceNum, addInfo, keyDetail));
            }
            return ret;
        }


        /// <summary>
        /// Auto-advance for the boxes other than the first. For example, a fifth character in
        /// textLicense3 (index 2) moves focus to textLicense4. The last box has no next box, so
        /// focus stays there.
        /// </summary>
        private void textLicense_TextChanged(object sender, EventArgs e)
        {
            TextBox licenseBox = (TextBox)sender;
            if (licenseBox.TextLength >= 5)
            {
                int pos = _licenseBoxs.IndexOf(licenseBox);
                if (pos + 1 < _licenseBoxs.Count)
                {
                    _licenseBoxs[pos + 1].Focus();
                }
            }
        }

        private void textLicense1_TextChanged(object sender, EventArgs e)
        {
            // Detached while the method runs because the loop sets textLicense1.Text, which would
            // otherwise re-enter this handler.
            this.textLicense1.TextChanged -= new System.EventHandler(this.textLicense1_TextChanged);
            if (5 <= textLicense1.TextLength)
            {
                int pos = 0;
                int len = 5;
                string liceseKey = textLicense1.Text;
                // Cuts the text into 5-character chunks in box order, putting the caret at the end
                // of each chunk. For 12 characters, boxes 1 and 2 get chars 0–4 and 5–9. At pos
                // 10, 10+5 >= 12 gives len 2, so box 3 gets 2 characters. pos then becomes 15 > 12
                // and the loop stops, leaving boxes 4 and 5 unchanged.
                foreach (TextBox textBox in _licenseBoxs)
                {
                    if (pos < liceseKey.Length)
                    {
                        if (pos + 5 >= liceseKey.Length)
                        {
                            len = liceseKey.Length - pos;
                        }
                        textBox.Text = liceseKey.Substring(pos, len);
                        // Focus is set on each filled box in turn, so it ends on the last box
                        // written.
                        textBox.Focus();
                        textBox.SelectionStart = len;
                        textBox.SelectionLength = 0;
                        pos += 5;
                        if (liceseKey.Length < pos)
                        {
                            break;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
            }
            // Re-attached on every path through the method so later edits are split again.
            this.textLicense1.TextChanged += new System.EventHandler(this.textLicense1_TextChanged);
        }

        #region IAttachInstanceWizardImpl メンバ

        /// <summary>
        /// Must run before IsValid, which uses the wizard to check for a key that is already in
        /// use.
        /// </summary>
        public void AttachInstanceWizard(InstanceWizard iw)
        {
            this._instanceWizard = iw;
        }
        #endregion

        #region IEditInstance メンバ

        /// <summary>
        /// Set from outside before Load. Load reads it once and resets it to false.
        /// </summary>
        public bool IsEditInit { get; set; }

        #endregion
    }
}
