using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Spirit.Model;
using Spirit.Utils.Common;

namespace Spirit.Funcs.SimplifiedTraditional
{
    /// <summary>
    /// 繁简转换
    /// </summary>
    public class Lord : FuncsLord
    {
        public Lord()
        {
            string text = "繁简转换";
            ButtonText = text;
            MenuItemText = text;
            ImageKey = text;
            ShortCut = "";
            IsTool = true;
            RenameModel = RenameModel.Both;
            Suffix = string.Empty;
        }

        /// <summary>
        /// Converts a copy and assigns it back, so dataTable is replaced only after every row has
        /// converted.
        /// </summary>
        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            if (General.IsEmptyListView(listView))
            {
                return;
            }

            using FrmCfg frmCfg = new FrmCfg(CfgsHelper.Get(new ConfigInfo()));
            if (frmCfg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            CfgsHelper.Save(frmCfg.Config);
            dataTable = run(dataTable, frmCfg.Config);
        }

        /// <summary>
        /// 转换每一行的新名称；自定义词语保持原样
        /// </summary>
        private static DataTable run(DataTable dataTable, ConfigInfo config)
        {
            VbStrConv conversion = config.ToTraditional ? VbStrConv.TraditionalChinese : VbStrConv.SimplifiedChinese;
            List<string> words = getCustomWords();
            // Longest words come first so a word beats a shorter one it starts with: with "AB" and
            // "A", "ABC" matches "AB". The capturing group makes Split keep each matched word in
            // its output.
            Regex custom = words.Count == 0 ? null : new Regex("(" + string.Join("|", words.OrderByDescending(w => w.Length).Select(Regex.Escape)) + ")");

            DataTable newTable = dataTable.Copy();
            bool isFile = RenameHelper.GetRenameType(newTable) == RenameType.File;
            foreach (DataRow dr in newTable.Rows)
            {
                string old = (string)dr[General.NewFileName];
                // For files only the name without extension is converted. The extension is
                // appended unchanged.
                string name = isFile ? Path.GetFileNameWithoutExtension(old) : old;
                string ext = isFile ? Path.GetExtension(old) : "";
                // Without custom words the whole name is one part. Split may give empty strings
                // around matches, and converting those adds nothing.
                string[] parts = custom == null ? new[] { name } : custom.Split(name);
                StringBuilder sb = new StringBuilder();
                foreach (string part in parts)
                {
                    // Parts equal to a custom word are copied as they are. StrConv with locale 0
                    // converts the rest.
                    sb.Append(words.Contains(part) ? part : Strings.StrConv(part, conversion, 0));
                }
                dr[General.NewFileName] = General.Trim(sb.ToString() + ext);
            }
            return newTable;
        }

        /// <summary>
        /// 自定义词语（与 FrmCustom 读写同一文件；无文件时为默认词语）
        /// </summary>
        private static List<string> getCustomWords()
        {
            string path = Path.Combine(Application.StartupPath, StringTable.Get(52212));
            // With no file the default word is protected, matching what FrmCustom shows.
            if (!File.Exists(path))
            {
                return new List<string> { StringTable.Get(52242) };
            }
            // An existing but empty file gives no words, so no Regex is built and the whole name
            // is converted.
            return File.ReadAllLines(path, Encoding.UTF8).Select(l => l.Trim()).Where(l => l != "").Distinct().ToList();
        }
    }

    /// <summary>
    /// 繁简转换的设置
    /// </summary>
    public class ConfigInfo
    {
        /// <summary>
        /// true：简体转繁体；false：繁体转简体
        /// </summary>
        public bool ToTraditional { get; set; }
    }

    /// <summary>
    /// 繁简转换设置窗体
    /// </summary>
    public class FrmCfg : Form
    {
        private ConfigInfo _configInfo;
        private RadioButton rbtnToSimplified;
        private RadioButton rbtnToTraditional;
        private Button btnCustom;
        private Button btnOK;
        private Button btnCancel;

        public ConfigInfo Config
        {
            get { return _configInfo; }
        }

        public FrmCfg(ConfigInfo configInfo)
        {
            _configInfo = configInfo;
            InitializeComponent();
            rbtnToSimplified.Checked = !configInfo.ToTraditional;
            rbtnToTraditional.Checked = configInfo.ToTraditional;
        }

        private void btnCustom_Click(object sender, EventArgs e)
        {
            using FrmCustom frmCustom = new FrmCustom();
            frmCustom.ShowDialog(this);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Config is replaced only on OK. Cancelling keeps the instance passed in.
            _configInfo = new ConfigInfo { ToTraditional = rbtnToTraditional.Checked };
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.rbtnToSimplified = new RadioButton();
            this.rbtnToTraditional = new RadioButton();
            this.btnCustom = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // rbtnToSimplified
            // 
            this.rbtnToSimplified.AutoSize = true;
            this.rbtnToSimplified.Location = new Point(30, 24);
            this.rbtnToSimplified.Name = "rbtnToSimplified";
            this.rbtnToSimplified.TabIndex = 0;
            this.rbtnToSimplified.Text = "繁体转简体(&S)";
            // 
            // rbtnToTraditional
            // 
            this.rbtnToTraditional.AutoSize = true;
            this.rbtnToTraditional.Location = new Point(30, 56);
            this.rbtnToTraditional.Name = "rbtnToTraditional";
            this.rbtnToTraditional.TabIndex = 1;
            this.rbtnToTraditional.Text = "简体转繁体(&T)";
            // 
            // btnCustom
            // 
            this.btnCustom.Location = new Point(30, 96);
            this.btnCustom.Name = "btnCustom";
            this.btnCustom.Size = new Size(110, 25);
            this.btnCustom.TabIndex = 2;
            this.btnCustom.Text = "自定义词语...";
            this.btnCustom.Click += new EventHandler(this.btnCustom_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(170, 140);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 25);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定(&O)";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(255, 140);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消(&C)";
            // 
            // FrmCfg
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(350, 180);
            this.Controls.Add(this.rbtnToSimplified);
            this.Controls.Add(this.rbtnToTraditional);
            this.Controls.Add(this.btnCustom);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCfg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "繁简转换";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
