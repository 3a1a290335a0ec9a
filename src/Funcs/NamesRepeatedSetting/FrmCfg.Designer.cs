namespace Spirit.Funcs.NamesRepeatedSetting
{
    partial class FrmCfg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.rbWarning = new System.Windows.Forms.RadioButton();
            this.rbAddNumber = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.tbPattern = new System.Windows.Forms.TextBox();
            this.lAddTip = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(353, 141);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定(&O)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(434, 141);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // rbWarning
            // 
            this.rbWarning.AutoSize = true;
            this.rbWarning.Checked = true;
            this.rbWarning.Location = new System.Drawing.Point(29, 110);
            this.rbWarning.Name = "rbWarning";
            this.rbWarning.Size = new System.Drawing.Size(263, 16);
            this.rbWarning.TabIndex = 2;
            this.rbWarning.TabStop = true;
            this.rbWarning.Text = "提示存在重复文件名，需要用户手工修改。";
            this.rbWarning.UseVisualStyleBackColor = true;
            // 
            // rbAddNumber
            // 
            this.rbAddNumber.AutoSize = true;
            this.rbAddNumber.Location = new System.Drawing.Point(29, 66);
            this.rbAddNumber.Name = "rbAddNumber";
            this.rbAddNumber.Size = new System.Drawing.Size(119, 16);
            this.rbAddNumber.TabIndex = 3;
            this.rbAddNumber.Text = "重复时添加序号：";
            this.rbAddNumber.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(29, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(389, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "文件名重复指相同文件夹下或程序主导的文件名中有两个或两个以上的相同文件名。";
            // 
            // tbPattern
            // 
            this.tbPattern.Location = new System.Drawing.Point(151, 64);
            this.tbPattern.Name = "tbPattern";
            this.tbPattern.Size = new System.Drawing.Size(100, 21);
            this.tbPattern.TabIndex = 5;
            this.tbPattern.Text = "(*%03d*)";
            // 
            // lAddTip
            // 
            this.lAddTip.AutoSize = true;
            this.lAddTip.Location = new System.Drawing.Point(254, 68);
            this.lAddTip.Name = "lAddTip";
            this.lAddTip.Size = new System.Drawing.Size(149, 12);
            this.lAddTip.TabIndex = 6;
            this.lAddTip.Text = "注：100怎么补齐为 101。";
            // 
            // FrmCfg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(531, 181);
            this.Controls.Add(this.lAddTip);
            this.Controls.Add(this.tbPattern);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rbAddNumber);
            this.Controls.Add(this.rbWarning);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCfg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "重名设置";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.RadioButton rbWarning;
        private System.Windows.Forms.RadioButton rbAddNumber;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbPattern;
        private System.Windows.Forms.Label lAddTip;
    }
}
