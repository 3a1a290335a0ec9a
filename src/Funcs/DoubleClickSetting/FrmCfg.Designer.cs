namespace Spirit.Funcs.DoubleClickSetting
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
            this.btnSaveConfig = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.C_rbtn_OpenFile = new System.Windows.Forms.RadioButton();
            this.C_rbtn_EditName = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // btnSaveConfig
            // 
            this.btnSaveConfig.Location = new System.Drawing.Point(353, 141);
            this.btnSaveConfig.Name = "btnSaveConfig";
            this.btnSaveConfig.Size = new System.Drawing.Size(75, 23);
            this.btnSaveConfig.TabIndex = 0;
            this.btnSaveConfig.Text = "确 定";
            this.btnSaveConfig.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(434, 141);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取  消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // C_rbtn_OpenFile
            // 
            this.C_rbtn_OpenFile.AutoSize = true;
            this.C_rbtn_OpenFile.Checked = true;
            this.C_rbtn_OpenFile.Location = new System.Drawing.Point(24, 49);
            this.C_rbtn_OpenFile.Name = "C_rbtn_OpenFile";
            this.C_rbtn_OpenFile.Size = new System.Drawing.Size(143, 16);
            this.C_rbtn_OpenFile.TabIndex = 2;
            this.C_rbtn_OpenFile.TabStop = true;
            this.C_rbtn_OpenFile.Text = "直接使用系统默认程序";
            this.C_rbtn_OpenFile.UseVisualStyleBackColor = true;
            // 
            // C_rbtn_EditName
            // 
            this.C_rbtn_EditName.AutoSize = true;
            this.C_rbtn_EditName.Location = new System.Drawing.Point(24, 87);
            this.C_rbtn_EditName.Name = "C_rbtn_EditName";
            this.C_rbtn_EditName.Size = new System.Drawing.Size(323, 16);
            this.C_rbtn_EditName.TabIndex = 3;
            this.C_rbtn_EditName.Text = "激活该行，双击左键进入编辑状态，重命名该文件";
            this.C_rbtn_EditName.UseVisualStyleBackColor = true;
            // 
            // FrmCfg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(531, 181);
            this.Controls.Add(this.C_rbtn_EditName);
            this.Controls.Add(this.C_rbtn_OpenFile);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSaveConfig);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCfg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "首选项";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnSaveConfig;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.RadioButton C_rbtn_OpenFile;
        private System.Windows.Forms.RadioButton C_rbtn_EditName;
    }
}
