namespace LibInstanceControl
{
    partial class AccountControl
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelMessage = new System.Windows.Forms.Label();
            this.radioLocalSystem = new System.Windows.Forms.RadioButton();
            this.radioAccount = new System.Windows.Forms.RadioButton();
            this.labelAccount = new System.Windows.Forms.Label();
            this.textAccount = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textPassword = new System.Windows.Forms.TextBox();
            this.labelPasswordConfirm = new System.Windows.Forms.Label();
            this.textPasswordConfirm = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMessage.Location = new System.Drawing.Point(8, 8);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(396, 30);
            this.labelMessage.TabIndex = 0;
            // 
            // radioLocalSystem
            // 
            this.radioLocalSystem.AutoSize = true;
            this.radioLocalSystem.Checked = true;
            this.radioLocalSystem.Location = new System.Drawing.Point(12, 46);
            this.radioLocalSystem.Name = "radioLocalSystem";
            this.radioLocalSystem.Size = new System.Drawing.Size(177, 16);
            this.radioLocalSystem.TabIndex = 1;
            this.radioLocalSystem.TabStop = true;
            this.radioLocalSystem.Text = "ローカルシステムアカウント(&L)";
            this.radioLocalSystem.UseVisualStyleBackColor = true;
            this.radioLocalSystem.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // radioAccount
            // 
            this.radioAccount.AutoSize = true;
            this.radioAccount.Location = new System.Drawing.Point(12, 72);
            this.radioAccount.Name = "radioAccount";
            this.radioAccount.Size = new System.Drawing.Size(105, 16);
            this.radioAccount.TabIndex = 2;
            this.radioAccount.Text = "アカウント(&A)：";
            this.radioAccount.UseVisualStyleBackColor = true;
            this.radioAccount.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // labelAccount
            // 
            this.labelAccount.AutoSize = true;
            this.labelAccount.Location = new System.Drawing.Point(32, 101);
            this.labelAccount.Name = "labelAccount";
            this.labelAccount.Size = new System.Drawing.Size(77, 12);
            this.labelAccount.TabIndex = 3;
            this.labelAccount.Text = "アカウント名(&U)：";
            // 
            // textAccount
            // 
            this.textAccount.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.textAccount.Location = new System.Drawing.Point(150, 98);
            this.textAccount.MaxLength = 256;
            this.textAccount.Name = "textAccount";
            this.textAccount.Size = new System.Drawing.Size(250, 19);
            this.textAccount.TabIndex = 4;
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new System.Drawing.Point(32, 129);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(77, 12);
            this.labelPassword.TabIndex = 5;
            this.labelPassword.Text = "パスワード(&P)：";
            // 
            // textPassword
            // 
            this.textPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textPassword.Location = new System.Drawing.Point(150, 126);
            this.textPassword.MaxLength = 256;
            this.textPassword.Name = "textPassword";
            this.textPassword.Size = new System.Drawing.Size(250, 19);
            this.textPassword.TabIndex = 6;
            this.textPassword.UseSystemPasswordChar = true;
            // 
            // labelPasswordConfirm
            // 
            this.labelPasswordConfirm.AutoSize = true;
            this.labelPasswordConfirm.Location = new System.Drawing.Point(32, 157);
            this.labelPasswordConfirm.Name = "labelPasswordConfirm";
            this.labelPasswordConfirm.Size = new System.Drawing.Size(113, 12);
            this.labelPasswordConfirm.TabIndex = 7;
            this.labelPasswordConfirm.Text = "パスワードの確認(&C)：";
            // 
            // textPasswordConfirm
            // 
            this.textPasswordConfirm.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textPasswordConfirm.Location = new System.Drawing.Point(150, 154);
            this.textPasswordConfirm.MaxLength = 256;
            this.textPasswordConfirm.Name = "textPasswordConfirm";
            this.textPasswordConfirm.Size = new System.Drawing.Size(250, 19);
            this.textPasswordConfirm.TabIndex = 8;
            this.textPasswordConfirm.UseSystemPasswordChar = true;
            // 
            // AccountControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textPasswordConfirm);
            this.Controls.Add(this.labelPasswordConfirm);
            this.Controls.Add(this.textPassword);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.textAccount);
            this.Controls.Add(this.labelAccount);
            this.Controls.Add(this.radioAccount);
            this.Controls.Add(this.radioLocalSystem);
            this.Controls.Add(this.labelMessage);
            this.Name = "AccountControl";
            this.Size = new System.Drawing.Size(413, 432);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.RadioButton radioLocalSystem;
        private System.Windows.Forms.RadioButton radioAccount;
        private System.Windows.Forms.Label labelAccount;
        private System.Windows.Forms.TextBox textAccount;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.TextBox textPassword;
        private System.Windows.Forms.Label labelPasswordConfirm;
        private System.Windows.Forms.TextBox textPasswordConfirm;
    }
}
