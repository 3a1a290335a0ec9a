using System;

using Spirit.Utils.Common;

namespace Spirit.Funcs.CharactersQuickKeep
{
    partial class FrmCfg
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ConfigInfo configInfo;

        public ConfigInfo Config
        {
            get { return this.configInfo; }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public FrmCfg(ConfigInfo configInfo)
        {
            InitializeComponent();
            this.configInfo = configInfo;
        }

        #region 系统自动生成

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cbchinese = new System.Windows.Forms.CheckBox();
            this.cbdight = new System.Windows.Forms.CheckBox();
            this.cbletter = new System.Windows.Forms.CheckBox();
            this.cbspace = new System.Windows.Forms.CheckBox();
            this.cbcustom = new System.Windows.Forms.CheckBox();
            this.txtextra = new System.Windows.Forms.TextBox();
            this.labtitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(296, 119);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(377, 119);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cbchinese
            // 
            this.cbchinese.AutoSize = true;
            this.cbchinese.Location = new System.Drawing.Point(16, 49);
            this.cbchinese.Name = "cbchinese";
            this.cbchinese.Size = new System.Drawing.Size(48, 16);
            this.cbchinese.TabIndex = 0;
            this.cbchinese.Text = "汉字";
            this.cbchinese.UseVisualStyleBackColor = true;
            // 
            // cbdight
            // 
            this.cbdight.AutoSize = true;
            this.cbdight.Location = new System.Drawing.Point(94, 49);
            this.cbdight.Name = "cbdight";
            this.cbdight.Size = new System.Drawing.Size(48, 16);
            this.cbdight.TabIndex = 1;
            this.cbdight.Text = "数字";
            this.cbdight.UseVisualStyleBackColor = true;
            // 
            // cbletter
            // 
            this.cbletter.AutoSize = true;
            this.cbletter.Location = new System.Drawing.Point(187, 49);
            this.cbletter.Name = "cbletter";
            this.cbletter.Size = new System.Drawing.Size(48, 16);
            this.cbletter.TabIndex = 2;
            this.cbletter.Text = "字母";
            this.cbletter.UseVisualStyleBackColor = true;
            // 
            // cbspace
            // 
            this.cbspace.AutoSize = true;
            this.cbspace.Location = new System.Drawing.Point(280, 49);
            this.cbspace.Name = "cbspace";
            this.cbspace.Size = new System.Drawing.Size(48, 16);
            this.cbspace.TabIndex = 3;
            this.cbspace.Text = "空格";
            this.cbspace.UseVisualStyleBackColor = true;
            // 
            // cbcustom
            // 
            this.cbcustom.AutoSize = true;
            this.cbcustom.Location = new System.Drawing.Point(16, 87);
            this.cbcustom.Name = "cbcustom";
            this.cbcustom.Size = new System.Drawing.Size(108, 16);
            this.cbcustom.TabIndex = 4;
            this.cbcustom.Text = "自定义保留字符";
            this.cbcustom.UseVisualStyleBackColor = true;
            // 
            // txtextra
            // 
            this.txtextra.Location = new System.Drawing.Point(130, 85);
            this.txtextra.Name = "txtextra";
            this.txtextra.Size = new System.Drawing.Size(322, 21);
            this.txtextra.TabIndex = 5;
            // 
            // labtitle
            // 
            this.labtitle.AutoSize = true;
            this.labtitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labtitle.Location = new System.Drawing.Point(14, 16);
            this.labtitle.Name = "labtitle";
            this.labtitle.Size = new System.Drawing.Size(308, 17);
            this.labtitle.TabIndex = 17;
            this.labtitle.Text = "选择要保留的字符，未选择的字符将被移除";
            // 
            // FrmCfg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 157);
            this.Controls.Add(this.labtitle);
            this.Controls.Add(this.txtextra);
            this.Controls.Add(this.cbcustom);
            this.Controls.Add(this.cbspace);
            this.Controls.Add(this.cbletter);
            this.Controls.Add(this.cbdight);
            this.Controls.Add(this.cbchinese);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCfg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "快速保留字符";
            this.Load += new System.EventHandler(this.FrmCfg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox cbchinese;
        private System.Windows.Forms.CheckBox cbdight;
        private System.Windows.Forms.CheckBox cbletter;
        private System.Windows.Forms.CheckBox cbspace;
        private System.Windows.Forms.CheckBox cbcustom;
        private System.Windows.Forms.TextBox txtextra;
        private System.Windows.Forms.Label labtitle;

        #endregion

        #endregion
    }
}
