using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Spirit.Funcs.FilesFilter
{
    /// <summary>
    /// 列出列表中文件的扩展名，勾选要保留的
    /// </summary>
    public class FrmCfg : Form
    {
        private ConfigInfo config;
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private CheckedListBox clbExtensions;
        private Button btnSure;
        private Button btnCancel;

        public ConfigInfo Config
        {
            get
            {
                return this.config;
            }
        }

        /// <summary>
        /// Each listed extension starts checked if the saved config holds it. The match is exact
        /// and case-sensitive, so entries should share the lowercase, dotted form.
        /// </summary>
        public FrmCfg(List<string> extensions, ConfigInfo configInfo)
        {
            this.config = configInfo;
            this.InitializeComponent();
            foreach (string extension in extensions)
            {
                this.clbExtensions.Items.Add(extension, configInfo.Extenstions.Contains(extension));
            }
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            // Built only from checked items, so saved extensions that were unchecked or not listed
            // are dropped. On Close the old config stays.
            ConfigInfo configInfo = new ConfigInfo();
            foreach (object item in this.clbExtensions.CheckedItems)
            {
                configInfo.Extenstions.Add((string)item);
            }
            this.config = configInfo;
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.clbExtensions = new System.Windows.Forms.CheckedListBox();
            this.btnSure = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 14);
            this.label1.Text = "勾选要保留的文件类型：";
            // 
            // clbExtensions
            // 
            this.clbExtensions.CheckOnClick = true;
            this.clbExtensions.Location = new System.Drawing.Point(20, 40);
            this.clbExtensions.Name = "clbExtensions";
            this.clbExtensions.Size = new System.Drawing.Size(260, 200);
            this.clbExtensions.TabIndex = 0;
            // 
            // btnSure
            // 
            this.btnSure.Location = new System.Drawing.Point(124, 255);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(75, 28);
            this.btnSure.TabIndex = 1;
            this.btnSure.Text = "确定";
            this.btnSure.UseVisualStyleBackColor = true;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(205, 255);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmCfg
            // 
            this.AcceptButton = this.btnSure;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.clbExtensions);
            this.Controls.Add(this.btnSure);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCfg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "文件过滤";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
