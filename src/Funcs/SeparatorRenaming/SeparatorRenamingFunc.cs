using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Spirit.Model;
using Spirit.Utils.Common;

namespace Spirit.Funcs.SeparatorRenaming
{
    /// <summary>
    /// 分隔符改名：把新名称中的分隔符（文件不含扩展名）统一改为另一个分隔符
    /// </summary>
    public class Lord : FuncsLord
    {
        public Lord()
        {
            string s = "分隔符改名";
            ButtonText = s;
            MenuItemText = s;
            ImageKey = s;
            ShortCut = "Ctrl+J";
            IsTool = true;
            RenameModel = RenameModel.Both;
        }

        /// <summary>
        /// Rewrites the new-name column of every row. A cancelled dialog leaves both rows and saved
        /// settings untouched.
        /// </summary>
        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            if (General.IsEmptyListView(listView))
            {
                return;
            }
            ConfigInfo configInfo = CfgsHelper.Get<ConfigInfo>(new ConfigInfo(), null);
            FrmCfg frmCfg = new FrmCfg(configInfo);
            if (frmCfg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            configInfo = frmCfg.Config;
            CfgsHelper.Save(configInfo, null);

            bool isFile = RenameHelper.GetRenameType(dataTable) == RenameType.File;
            string columnName = General.GetColumnName(dataTable);
            foreach (DataRow dr in dataTable.Rows)
            {
                string name = (string)dr[columnName];
                // For files the extension is cut off first, so its dot and any separators inside
                // it are never replaced.
                string ext = isFile ? Path.GetExtension(name) : "";
                name = name.Substring(0, name.Length - ext.Length);
                // Each character of OldSeparators splits. RemoveEmptyEntries collapses runs and
                // drops leading or trailing ones. With "_ " and "-", "a__b c.txt" becomes
                // "a-b-c.txt".
                string[] parts = name.Split(configInfo.OldSeparators.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                // A name made only of separators ends up as just the extension.
                dr[columnName] = General.Trim(string.Join(configInfo.NewSeparator, parts) + ext);
            }
        }
    }

    public class ConfigInfo
    {
        /// <summary>原分隔符：其中每个字符都是分隔符</summary>
        public string OldSeparators { get; set; }

        /// <summary>新分隔符</summary>
        public string NewSeparator { get; set; }

        public ConfigInfo()
        {
            OldSeparators = "_";
            NewSeparator = "-";
        }
    }

    public class FrmCfg : Form
    {
        ConfigInfo configInfo;
        Label lblOld;
        TextBox txtOld;
        Label lblNew;
        TextBox txtNew;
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
            txtOld.Text = configInfo.OldSeparators;
            txtNew.Text = configInfo.NewSeparator;
        }

        private void OnOKClick(object sender, EventArgs e)
        {
            // Blank is refused because Split with no separator characters would split on white
            // space instead.
            if (txtOld.Text == "")
            {
                MessageBox.Show("原分隔符不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Config is replaced only here. An empty NewSeparator simply joins the pieces with
            // nothing between them.
            configInfo = new ConfigInfo { OldSeparators = txtOld.Text, NewSeparator = txtNew.Text };
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            lblOld = new Label();
            txtOld = new TextBox();
            lblNew = new Label();
            txtNew = new TextBox();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();

            lblOld.AutoSize = true;
            lblOld.Location = new Point(10, 28);
            lblOld.Name = "lblOld";
            lblOld.Text = "原分隔符";

            txtOld.Location = new Point(70, 25);
            txtOld.Name = "txtOld";
            txtOld.Size = new Size(261, 21);
            txtOld.TabIndex = 0;

            lblNew.AutoSize = true;
            lblNew.Location = new Point(10, 62);
            lblNew.Name = "lblNew";
            lblNew.Text = "新分隔符";

            txtNew.Location = new Point(70, 59);
            txtNew.Name = "txtNew";
            txtNew.Size = new Size(261, 21);
            txtNew.TabIndex = 1;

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
            Controls.Add(lblOld);
            Controls.Add(txtOld);
            Controls.Add(lblNew);
            Controls.Add(txtNew);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmCfg";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "分隔符改名";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
