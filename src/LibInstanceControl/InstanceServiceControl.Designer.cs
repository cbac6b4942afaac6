namespace LibInstanceControl
{
    partial class InstanceServiceControl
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
            this.labelInstanceType = new System.Windows.Forms.Label();
            this.cmbInstanceType = new System.Windows.Forms.ComboBox();
            this.labelComputerName = new System.Windows.Forms.Label();
            this.textComputerName = new System.Windows.Forms.TextBox();
            this.groupBoxInstanceId = new System.Windows.Forms.GroupBox();
            this.radioComputer = new System.Windows.Forms.RadioButton();
            this.radioSelect = new System.Windows.Forms.RadioButton();
            this.textInstanceId = new System.Windows.Forms.TextBox();
            this.labelServiceName = new System.Windows.Forms.Label();
            this.textServiceName = new System.Windows.Forms.TextBox();
            this.labelStartupType = new System.Windows.Forms.Label();
            this.cmbStartupType = new System.Windows.Forms.ComboBox();
            this.groupBoxInstanceId.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelInstanceType
            // 
            this.labelInstanceType.AutoSize = true;
            this.labelInstanceType.Location = new System.Drawing.Point(8, 12);
            this.labelInstanceType.Name = "labelInstanceType";
            this.labelInstanceType.Size = new System.Drawing.Size(107, 12);
            this.labelInstanceType.TabIndex = 0;
            this.labelInstanceType.Text = "インスタンスの種類(&T)：";
            // 
            // cmbInstanceType
            // 
            this.cmbInstanceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInstanceType.FormattingEnabled = true;
            this.cmbInstanceType.Location = new System.Drawing.Point(150, 9);
            this.cmbInstanceType.Name = "cmbInstanceType";
            this.cmbInstanceType.Size = new System.Drawing.Size(250, 20);
            this.cmbInstanceType.TabIndex = 1;
            this.cmbInstanceType.SelectedIndexChanged += new System.EventHandler(this.control_Changed);
            // 
            // labelComputerName
            // 
            this.labelComputerName.AutoSize = true;
            this.labelComputerName.Location = new System.Drawing.Point(8, 44);
            this.labelComputerName.Name = "labelComputerName";
            this.labelComputerName.Size = new System.Drawing.Size(107, 12);
            this.labelComputerName.TabIndex = 2;
            this.labelComputerName.Text = "コンピューター名(&C)：";
            // 
            // textComputerName
            // 
            this.textComputerName.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.textComputerName.Location = new System.Drawing.Point(150, 41);
            this.textComputerName.MaxLength = 256;
            this.textComputerName.Name = "textComputerName";
            this.textComputerName.Size = new System.Drawing.Size(250, 19);
            this.textComputerName.TabIndex = 3;
            // 
            // groupBoxInstanceId
            // 
            this.groupBoxInstanceId.Controls.Add(this.radioComputer);
            this.groupBoxInstanceId.Controls.Add(this.radioSelect);
            this.groupBoxInstanceId.Controls.Add(this.textInstanceId);
            this.groupBoxInstanceId.Location = new System.Drawing.Point(8, 72);
            this.groupBoxInstanceId.Name = "groupBoxInstanceId";
            this.groupBoxInstanceId.Size = new System.Drawing.Size(392, 76);
            this.groupBoxInstanceId.TabIndex = 4;
            this.groupBoxInstanceId.TabStop = false;
            this.groupBoxInstanceId.Text = "インスタンスID";
            // 
            // radioComputer
            // 
            this.radioComputer.AutoSize = true;
            this.radioComputer.Checked = true;
            this.radioComputer.Location = new System.Drawing.Point(12, 20);
            this.radioComputer.Name = "radioComputer";
            this.radioComputer.Size = new System.Drawing.Size(110, 16);
            this.radioComputer.TabIndex = 0;
            this.radioComputer.TabStop = true;
            this.radioComputer.UseVisualStyleBackColor = true;
            this.radioComputer.CheckedChanged += new System.EventHandler(this.control_Changed);
            // 
            // radioSelect
            // 
            this.radioSelect.AutoSize = true;
            this.radioSelect.Location = new System.Drawing.Point(12, 46);
            this.radioSelect.Name = "radioSelect";
            this.radioSelect.Size = new System.Drawing.Size(90, 16);
            this.radioSelect.TabIndex = 1;
            this.radioSelect.Text = "指定する(&I)：";
            this.radioSelect.UseVisualStyleBackColor = true;
            this.radioSelect.CheckedChanged += new System.EventHandler(this.control_Changed);
            // 
            // textInstanceId
            // 
            this.textInstanceId.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.textInstanceId.Location = new System.Drawing.Point(142, 45);
            this.textInstanceId.MaxLength = 64;
            this.textInstanceId.Name = "textInstanceId";
            this.textInstanceId.Size = new System.Drawing.Size(238, 19);
            this.textInstanceId.TabIndex = 2;
            this.textInstanceId.TextChanged += new System.EventHandler(this.control_Changed);
            // 
            // labelServiceName
            // 
            this.labelServiceName.AutoSize = true;
            this.labelServiceName.Location = new System.Drawing.Point(8, 163);
            this.labelServiceName.Name = "labelServiceName";
            this.labelServiceName.Size = new System.Drawing.Size(65, 12);
            this.labelServiceName.TabIndex = 5;
            this.labelServiceName.Text = "サービス名：";
            // 
            // textServiceName
            // 
            this.textServiceName.Location = new System.Drawing.Point(150, 160);
            this.textServiceName.Name = "textServiceName";
            this.textServiceName.ReadOnly = true;
            this.textServiceName.Size = new System.Drawing.Size(250, 19);
            this.textServiceName.TabIndex = 6;
            this.textServiceName.TabStop = false;
            // 
            // labelStartupType
            // 
            this.labelStartupType.AutoSize = true;
            this.labelStartupType.Location = new System.Drawing.Point(8, 195);
            this.labelStartupType.Name = "labelStartupType";
            this.labelStartupType.Size = new System.Drawing.Size(131, 12);
            this.labelStartupType.TabIndex = 7;
            this.labelStartupType.Text = "スタートアップの種類(&S)：";
            // 
            // cmbStartupType
            // 
            this.cmbStartupType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStartupType.FormattingEnabled = true;
            this.cmbStartupType.Location = new System.Drawing.Point(150, 192);
            this.cmbStartupType.Name = "cmbStartupType";
            this.cmbStartupType.Size = new System.Drawing.Size(250, 20);
            this.cmbStartupType.TabIndex = 8;
            // 
            // InstanceServiceControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbStartupType);
            this.Controls.Add(this.labelStartupType);
            this.Controls.Add(this.textServiceName);
            this.Controls.Add(this.labelServiceName);
            this.Controls.Add(this.groupBoxInstanceId);
            this.Controls.Add(this.textComputerName);
            this.Controls.Add(this.labelComputerName);
            this.Controls.Add(this.cmbInstanceType);
            this.Controls.Add(this.labelInstanceType);
            this.Name = "InstanceServiceControl";
            this.Size = new System.Drawing.Size(413, 432);
            this.groupBoxInstanceId.ResumeLayout(false);
            this.groupBoxInstanceId.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelInstanceType;
        private System.Windows.Forms.ComboBox cmbInstanceType;
        private System.Windows.Forms.Label labelComputerName;
        private System.Windows.Forms.TextBox textComputerName;
        private System.Windows.Forms.GroupBox groupBoxInstanceId;
        private System.Windows.Forms.RadioButton radioComputer;
        private System.Windows.Forms.RadioButton radioSelect;
        private System.Windows.Forms.TextBox textInstanceId;
        private System.Windows.Forms.Label labelServiceName;
        private System.Windows.Forms.TextBox textServiceName;
        private System.Windows.Forms.Label labelStartupType;
        private System.Windows.Forms.ComboBox cmbStartupType;
    }
}
