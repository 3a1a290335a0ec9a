/*
 * A dialog that edits a ConfigInfo holding an Excel file path and a column number. Load copies the
 * given ConfigInfo into the text boxes and attaches the button handlers. Browse opens a file
 * dialog seeded from the typed path. OK checks the input and, only if every check passes, stores a
 * new ConfigInfo and closes with OK. Callers read Config after the dialog closes; after Cancel it
 * still returns the object passed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Spirit.Tools.NamesImporting.FromExcel.Files
{
    public partial class FrmCfg : Form
    {
        /// <summary>
        /// Starts as the caller's object, which this form never modifies. A successful OK replaces
        /// it with a fresh ConfigInfo.
        /// </summary>
        ConfigInfo configInfo = null;

        public ConfigInfo Config
        {
            get { return configInfo; }
        }

        public FrmCfg(ConfigInfo configInfo)
        {
            InitializeComponent();

            this.configInfo = configInfo;
        }

        public List<string> Names { get; private set; }

        private void FrmCfg_Load(object sender, EventArgs e)
        {
            txtColumnIndex.TextAlign = HorizontalAlignment.Center;

            // Enter triggers btnOK and so runs the same checks as a click. Escape triggers
            // btnCancel.
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;

            btnCancel.Click += btnCancel_Click;
            btnOK.Click += btnOK_Click;
            btnExcelFileDirSelect.Click += btnExcelFileDirSelect_Click;

            // The ConfigInfo given to the constructor must not be null, since it is read here.
            txtFileName.Text = configInfo.FileName;
            txtColumnIndex.Text = configInfo.ColumnIndex.ToString();
        }

        private void btnExcelFileDirSelect_Click(object sender, System.EventArgs e)
        {
            var ofd = new OpenFileDialog();
            ofd.Filter = "Excel文件|*.xls;*.xlsx|所有文件(*.*)|*.*";
            string initialPath = txtFileName.Text.Trim();
            if (initialPath != "")
            {
                // The Path calls can throw on malformed text. The catch ignores that, so the
                // dialog simply opens with its defaults.
                try
                {
                    if (File.Exists(initialPath))
                    {
                        // Only the bare file name is preset; the starting folder is not taken from
                        // the path.
                        ofd.FileName = Path.GetFileName(initialPath);
                    }
                    else
                    {
                        // If the typed file is missing but its folder exists, the dialog opens
                        // there. For example, a missing D:\data\a.xlsx opens in D:\data.
                        string initialDir = Path.GetDirectoryName(initialPath);
                        if (Directory.Exists(initialDir))
                        {
                            ofd.InitialDirectory = initialDir;
                        }
                    }
                }
                catch
                {

                }
            }
            // With no extension typed, ".xlsx" is appended to the chosen name.
            ofd.DefaultExt = ".xlsx";
            if (ofd.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            txtFileName.Text = ofd.FileName;
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            var newConfigInfo = new ConfigInfo();
            newConfigInfo.FileName = txtFileName.Text.Trim();
            // Checks run in this order: file exists, extension, column number. The first failure
            // shows a warning and leaves the dialog open with the previous config.
            if (!File.Exists(newConfigInfo.FileName))
            {
                MessageBox.Show("请选择Excel文件！\r\n文件不存在，请检查！",
                                "提示",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                return;
            }
            // The comparison ignores case, so "Names.XLSX" passes. ".xls" is rejected even though
            // the browse filter lists it.
            if (Path.GetExtension(newConfigInfo.FileName).Trim().ToLower() != ".xlsx")
            {
                MessageBox.Show("请选择.xlsx格式的Excel文件！",
                                "提示",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                return;
            }
            int columnIndex;
            // Column numbers count from 1. "2" is accepted; "0", "-1" and "B" are rejected.
            if (!int.TryParse(txtColumnIndex.Text.Trim(), out columnIndex) || columnIndex <= 0)
            {
                MessageBox.Show("列序号应为正整数！例如：2；\r\n列A代表第1列，例如：01-A或01-A-R；\r\n列B代表第2列，例如：01-B或01-A-B；\r\n列Z代表第26列，例如：01-Z或01-A-Z",
                                "提示",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                txtColumnIndex.Focus();
                return;
            }
            newConfigInfo.ColumnIndex = columnIndex;
            this.configInfo = newConfigInfo;
            // Setting DialogResult closes the modal form and returns OK to ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }

    partial class FrmCfg
    {
        #region 设计器代码
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the labels, text boxes and buttons. Button click handlers are
        /// attached in FrmCfg_Load, not here.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTip4 = new System.Windows.Forms.Label();
            this.lblTip3 = new System.Windows.Forms.Label();
            this.lblTip2 = new System.Windows.Forms.Label();
            this.lblTip1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnExcelFileDirSelect = new System.Windows.Forms.Button();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.lblTip6 = new System.Windows.Forms.Label();
            this.lblTip5 = new System.Windows.Forms.Label();
            this.txtColumnIndex = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.lblTip4);
            this.panel1.Controls.Add(this.lblTip3);
            this.panel1.Controls.Add(this.lblTip2);
            this.panel1.Controls.Add(this.lblTip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(570, 115);
            this.panel1.TabIndex = 22;
            // 
            // lblTip4
            // 
            this.lblTip4.AutoSize = true;
            this.lblTip4.Location = new System.Drawing.Point(51, 89);
            this.lblTip4.Name = "lblTip4";
            this.lblTip4.Size = new System.Drawing.Size(347, 12);
            this.lblTip4.TabIndex = 14;
            this.lblTip4.Text = "① 显然，该Excel文件中的指定列（第2列）下就是可导入的重命名前的原始名称。";
            // 
            // lblTip3
            // 
            this.lblTip3.AutoSize = true;
            this.lblTip3.Location = new System.Drawing.Point(51, 64);
            this.lblTip3.Name = "lblTip3";
            this.lblTip3.Size = new System.Drawing.Size(179, 12);
            this.lblTip3.TabIndex = 13;
            this.lblTip3.Text = "1）第2列下的单元格对应的内容很多行。";
            // 
            // lblTip2
            // 
            this.lblTip2.AutoSize = true;
            this.lblTip2.Location = new System.Drawing.Point(26, 15);
            this.lblTip2.Name = "lblTip2";
            this.lblTip2.Size = new System.Drawing.Size(65, 12);
            this.lblTip2.TabIndex = 12;
            this.lblTip2.Text = "如何导入？";
            // 
            // lblTip1
            // 
            this.lblTip1.AutoSize = true;
            this.lblTip1.Location = new System.Drawing.Point(51, 39);
            this.lblTip1.Name = "lblTip1";
            this.lblTip1.Size = new System.Drawing.Size(299, 12);
            this.lblTip1.TabIndex = 10;
            this.lblTip1.Text = "② 如上图，一个Excel文件中有很多列名，将其中的列名称作为导入的前提条。";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(37, 179);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 21;
            this.label7.Text = "说明：";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(402, 211);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定(&O)";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnExcelFileDirSelect
            // 
            this.btnExcelFileDirSelect.Location = new System.Drawing.Point(483, 137);
            this.btnExcelFileDirSelect.Name = "btnExcelFileDirSelect";
            this.btnExcelFileDirSelect.Size = new System.Drawing.Size(75, 23);
            this.btnExcelFileDirSelect.TabIndex = 1;
            this.btnExcelFileDirSelect.Text = "浏览...";
            this.btnExcelFileDirSelect.UseVisualStyleBackColor = true;
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(71, 138);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(399, 21);
            this.txtFileName.TabIndex = 0;
            // 
            // lblTip6
            // 
            this.lblTip6.AutoSize = true;
            this.lblTip6.Location = new System.Drawing.Point(13, 142);
            this.lblTip6.Name = "lblTip6";
            this.lblTip6.Size = new System.Drawing.Size(53, 12);
            this.lblTip6.TabIndex = 25;
            this.lblTip6.Text = "录入位置";
            // 
            // lblTip5
            // 
            this.lblTip5.AutoSize = true;
            this.lblTip5.Location = new System.Drawing.Point(176, 179);
            this.lblTip5.Name = "lblTip5";
            this.lblTip5.Size = new System.Drawing.Size(101, 12);
            this.lblTip5.TabIndex = 24;
            this.lblTip5.Text = "列序号(整数)：";
            // 
            // txtColumnIndex
            // 
            this.txtColumnIndex.Location = new System.Drawing.Point(71, 175);
            this.txtColumnIndex.Name = "txtColumnIndex";
            this.txtColumnIndex.Size = new System.Drawing.Size(100, 21);
            this.txtColumnIndex.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(483, 211);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmCfg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(570, 246);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnExcelFileDirSelect);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.lblTip6);
            this.Controls.Add(this.lblTip5);
            this.Controls.Add(this.txtColumnIndex);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCfg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "指定列名称信息";
            this.Load += new System.EventHandler(this.FrmCfg_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblTip3;
        private System.Windows.Forms.Label lblTip2;
        private System.Windows.Forms.Label lblTip1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Label lblTip6;
        private System.Windows.Forms.Label lblTip5;
        private System.Windows.Forms.TextBox txtColumnIndex;
        private System.Windows.Forms.Button btnExcelFileDirSelect;
        private System.Windows.Forms.Label lblTip4;
    }
}
