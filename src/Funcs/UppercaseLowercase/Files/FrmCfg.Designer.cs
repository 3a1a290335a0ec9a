namespace Spirit.Funcs.UppercaseLowercase.Files
{
    partial class FrmCfg
    {
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        public System.Windows.Forms.RadioButton rbtnFTitleCase;
        public System.Windows.Forms.RadioButton rbtnFUppercase;
        public System.Windows.Forms.RadioButton rbtnFLowercase;
        public System.Windows.Forms.RadioButton rbtnFUnchanged;
        public System.Windows.Forms.RadioButton rbtnEUnchanged;
        public System.Windows.Forms.RadioButton rbtnETitleCase;
        public System.Windows.Forms.RadioButton rbtnELowercase;
        public System.Windows.Forms.RadioButton rbtnEUppercase;

        /// <summary>Clean up any resources being used.</summary>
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

        /// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCfg));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbtnFUnchanged = new System.Windows.Forms.RadioButton();
            this.rbtnFTitleCase = new System.Windows.Forms.RadioButton();
            this.rbtnFUppercase = new System.Windows.Forms.RadioButton();
            this.rbtnFLowercase = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbtnEUnchanged = new System.Windows.Forms.RadioButton();
            this.rbtnETitleCase = new System.Windows.Forms.RadioButton();
            this.rbtnELowercase = new System.Windows.Forms.RadioButton();
            this.rbtnEUppercase = new System.Windows.Forms.RadioButton();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbtnFUnchanged);
            this.groupBox2.Controls.Add(this.rbtnFTitleCase);
            this.groupBox2.Controls.Add(this.rbtnFUppercase);
            this.groupBox2.Controls.Add(this.rbtnFLowercase);
            this.groupBox2.Location = new System.Drawing.Point(37, 54);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox2.Size = new System.Drawing.Size(239, 193);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "文件名";
            // 
            // rbtnFUnchanged
            // 
            this.rbtnFUnchanged.AutoSize = true;
            this.rbtnFUnchanged.Location = new System.Drawing.Point(37, 142);
            this.rbtnFUnchanged.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rbtnFUnchanged.Name = "rbtnFUnchanged";
            this.rbtnFUnchanged.Size = new System.Drawing.Size(137, 18);
            this.rbtnFUnchanged.TabIndex = 3;
            this.rbtnFUnchanged.Text = "保持原样";
            this.rbtnFUnchanged.UseVisualStyleBackColor = true;
            // 
            // rbtnFTitleCase
            // 
            this.rbtnFTitleCase.AutoSize = true;
            this.rbtnFTitleCase.Location = new System.Drawing.Point(37, 107);
            this.rbtnFTitleCase.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rbtnFTitleCase.Name = "rbtnFTitleCase";
            this.rbtnFTitleCase.Size = new System.Drawing.Size(165, 18);
            this.rbtnFTitleCase.TabIndex = 2;
            this.rbtnFTitleCase.TabStop = true;
            this.rbtnFTitleCase.Text = "首字母大写（Title）";
            this.rbtnFTitleCase.UseVisualStyleBackColor = true;
            // 
            // rbtnFUppercase
            // 
            this.rbtnFUppercase.AutoSize = true;
            this.rbtnFUppercase.Location = new System.Drawing.Point(37, 37);
            this.rbtnFUppercase.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rbtnFUppercase.Name = "rbtnFUppercase";
            this.rbtnFUppercase.Size = new System.Drawing.Size(123, 18);
            this.rbtnFUppercase.TabIndex = 0;
            this.rbtnFUppercase.TabStop = true;
            this.rbtnFUppercase.Text = "全部大写（ABC）";
            this.rbtnFUppercase.UseVisualStyleBackColor = true;
            // 
            // rbtnFLowercase
            // 
            this.rbtnFLowercase.AutoSize = true;
            this.rbtnFLowercase.Location = new System.Drawing.Point(37, 72);
            this.rbtnFLowercase.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rbtnFLowercase.Name = "rbtnFLowercase";
            this.rbtnFLowercase.Size = new System.Drawing.Size(123, 18);
            this.rbtnFLowercase.TabIndex = 1;
            this.rbtnFLowercase.TabStop = true;
            this.rbtnFLowercase.Text = "全部小写（abc）";
            this.rbtnFLowercase.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbtnEUnchanged);
            this.groupBox1.Controls.Add(this.rbtnETitleCase);
            this.groupBox1.Controls.Add(this.rbtnELowercase);
            this.groupBox1.Controls.Add(this.rbtnEUppercase);
            this.groupBox1.Location = new System.Drawing.Point(292, 54);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Size = new System.Drawing.Size(239, 193);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "扩展名";
            // 
            // rbtnEUnchanged
            // 
            this.rbtnEUnchanged.AutoSize = true;
            this.rbtnEUnchanged.Location = new System.Drawing.Point(39, 142);
            this.rbtnEUnchanged.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rbtnEUnchanged.Name = "rbtnEUnchanged";
            this.rbtnEUnchanged.Size = new System.Drawing.Size(137, 18);
            this.rbtnEUnchanged.TabIndex = 3;
            this.rbtnEUnchanged.Text = "保持原样";
            this.rbtnEUnchanged.UseVisualStyleBackColor = true;
            // 
            // rbtnETitleCase
            // 
            this.rbtnETitleCase.AutoSize = true;
            this.rbtnETitleCase.Location = new System.Drawing.Point(39, 107);
            this.rbtnETitleCase.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rbtnETitleCase.Name = "rbtnETitleCase";
            this.rbtnETitleCase.Size = new System.Drawing.Size(137, 18);
            this.rbtnETitleCase.TabIndex = 2;
            this.rbtnETitleCase.TabStop = true;
            this.rbtnETitleCase.Text = "首字母大写（Title）";
            this.rbtnETitleCase.UseVisualStyleBackColor = true;
            // 
            // rbtnELowercase
            // 
            this.rbtnELowercase.AutoSize = true;
            this.rbtnELowercase.Location = new System.Drawing.Point(39, 72);
            this.rbtnELowercase.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rbtnELowercase.Name = "rbtnELowercase";
            this.rbtnELowercase.Size = new System.Drawing.Size(123, 18);
            this.rbtnELowercase.TabIndex = 1;
            this.rbtnELowercase.TabStop = true;
            this.rbtnELowercase.Text = "全部小写（abc）";
            this.rbtnELowercase.UseVisualStyleBackColor = true;
            // 
            // rbtnEUppercase
            // 
            this.rbtnEUppercase.AutoSize = true;
            this.rbtnEUppercase.Location = new System.Drawing.Point(39, 37);
            this.rbtnEUppercase.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rbtnEUppercase.Name = "rbtnEUppercase";
            this.rbtnEUppercase.Size = new System.Drawing.Size(123, 18);
            this.rbtnEUppercase.TabIndex = 0;
            this.rbtnEUppercase.TabStop = true;
            this.rbtnEUppercase.Text = "全部大写（ABC）";
            this.rbtnEUppercase.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(456, 262);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(373, 262);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 28);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FrmCfg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(576, 307);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCfg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "配置";
            this.Load += new System.EventHandler(this.FrmCfg_Load);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
