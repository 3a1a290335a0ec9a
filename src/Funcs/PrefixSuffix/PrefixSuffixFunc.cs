using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Spirit.Model;
using Spirit.Utils.Common;

namespace Spirit.Funcs.PrefixSuffix
{
    /// <summary>
    /// 前缀后缀：在新名称前、后（文件在扩展名前）加上文字
    /// </summary>
    public class Lord : FuncsLord
    {
        public Lord()
        {
            string s = "前缀后缀";
            ButtonText = s;
            MenuItemText = s;
            ImageKey = s;
            ShortCut = "Ctrl+P";
            IsTool = true;
            RenameModel = RenameModel.Both;
        }

        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            if (General.IsEmptyListView(listView))
            {
                return;
            }
            // A new ConfigInfo serves as the default when nothing is saved.
            ConfigInfo configInfo = CfgsHelper.Get<ConfigInfo>(new ConfigInfo(), null);
            FrmCfg frmCfg = new FrmCfg(configInfo);
            if (frmCfg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // On OK, Config is a new instance built from the text boxes.
            configInfo = frmCfg.Config;
            CfgsHelper.Save(configInfo, null);

            // Only files keep their extension after the suffix. For folders ext is empty, so the
            // suffix goes at the very end.
            bool isFile = RenameHelper.GetRenameType(dataTable) == RenameType.File;
            string columnName = General.GetColumnName(dataTable);
            // The rows are edited in place, with no copy and no run dialog.
            foreach (DataRow dr in dataTable.Rows)
            {
                string name = (string)dr[columnName];
                string ext = isFile ? Path.GetExtension(name) : "";
                // For example, with prefix "x_" and suffix "_y", the file "a.txt" becomes
                // "x_a_y.txt", and a folder "a.txt" becomes "x_a.txt_y".
                name = name.Substring(0, name.Length - ext.Length);
                dr[columnName] = General.Trim(configInfo.Prefix + name + configInfo.Suffix + ext);
            }
        }
    }

    public class ConfigInfo
    {
        /// <summary>前缀</summary>
        public string Prefix { get; set; }

        /// <summary>后缀</summary>
        public string Suffix { get; set; }

        public ConfigInfo()
        {
            Prefix = "";
            Suffix = "";
        }
    }

    public class FrmCfg : Form
    {
        ConfigInfo configInfo;
        private IContainer components;
        Label lblPrefix;
        TextBox txtPrefix;
        Label lblSuffix;
        TextBox txtSuffix;
        Button btnOK;
        Button btnCancel;

        public ConfigInfo Config
        {
            get { return configInfo; }
        }

        public FrmCfg(ConfigInfo configInfo)
        {
            this.configInfo = configInfo;
            InitializeComponent();
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            txtPrefix.Text = configInfo.Prefix;
            txtSuffix.Text = configInfo.Suffix;
        }

        private void OnOKClick(object sender, EventArgs e)
        {
            // At least one of the two fields must be non-empty.
            if (txtPrefix.Text == "" && txtSuffix.Text == "")
            {
                MessageBox.Show("前缀和后缀不能都为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // A new object is built here, so the instance passed to the constructor is never
            // modified.
            configInfo = new ConfigInfo { Prefix = txtPrefix.Text, Suffix = txtSuffix.Text };
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblPrefix = new Label();
            txtPrefix = new TextBox();
            lblSuffix = new Label();
            txtSuffix = new TextBox();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();

            lblPrefix.AutoSize = true;
            lblPrefix.Location = new Point(10, 28);
            lblPrefix.Name = "lblPrefix";
            lblPrefix.Text = "前缀";

            txtPrefix.Location = new Point(48, 25);
            txtPrefix.Name = "txtPrefix";
            txtPrefix.Size = new Size(283, 21);
            txtPrefix.TabIndex = 0;

            lblSuffix.AutoSize = true;
            lblSuffix.Location = new Point(10, 62);
            lblSuffix.Name = "lblSuffix";
            lblSuffix.Text = "后缀";

            txtSuffix.Location = new Point(48, 59);
            txtSuffix.Name = "txtSuffix";
            txtSuffix.Size = new Size(283, 21);
            txtSuffix.TabIndex = 1;

            btnOK.Location = new Point(175, 103);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 2;
            btnOK.Text = "确定";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(OnOKClick);

            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(256, 103);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "取消";
            btnCancel.UseVisualStyleBackColor = true;

            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(342, 135);
            Controls.Add(lblPrefix);
            Controls.Add(txtPrefix);
            Controls.Add(lblSuffix);
            Controls.Add(txtSuffix);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmCfg";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "前缀后缀";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
