using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Spirit.Utils.Common;

namespace Spirit.Funcs.FolderSplitting
{
    /// <summary>
    /// 文件夹拆分：把文件夹中的文件按份数或按数量移入分组文件夹
    /// </summary>
    public class FrmMain : Form
    {
        /// <summary>
        /// Placeholder for the group number in the folder-name pattern. It is matched with plain
        /// Contains and Replace, not as a regex.
        /// </summary>
        private const string GroupTag = "(\\d+)";

        public FrmMain()
        {
            InitializeComponent();
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            ConfigInfo config = CfgsHelper.Get(new ConfigInfo());
            txtPath.Text = config.Path;
            chkAllDirectories.Checked = config.AllDirectories;
            txtSearchPattern.Text = config.SearchPattern;
            rdoByCopies.Checked = config.ByCopies;
            rdoByCount.Checked = !config.ByCopies;
            nudCopies.Value = config.Copies;
            nudCount.Value = config.Count;
            txtGroupPattern.Text = config.GroupPattern;
            txtSavePath.Text = config.SavePath;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty search pattern falls back to "*.*".
            ConfigInfo config = new ConfigInfo
            {
                Path = txtPath.Text.Trim(),
                AllDirectories = chkAllDirectories.Checked,
                SearchPattern = txtSearchPattern.Text.Trim() == "" ? "*.*" : txtSearchPattern.Text.Trim(),
                ByCopies = rdoByCopies.Checked,
                Copies = (int)nudCopies.Value,
                Count = (int)nudCount.Value,
                GroupPattern = txtGroupPattern.Text.Trim(),
                SavePath = txtSavePath.Text.Trim()
            };
            if (!Directory.Exists(config.Path))
            {
                MessageBox.Show("要拆分的文件夹不存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Without the placeholder every group would get the same folder name.
            if (!config.GroupPattern.Contains(GroupTag))
            {
                MessageBox.Show("分组表达式中须含有 " + GroupTag + "（分组序号）！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Settings are saved only after validation passes and before any file is moved.
            CfgsHelper.Save(config);

            // An empty save path puts the group folders inside the source folder. The file list is
            // taken before any folder is created, so new folders are not rescanned.
            string savePath = config.SavePath == "" ? config.Path : config.SavePath;
            string[] files;
            try
            {
                files = Directory.GetFiles(config.Path, config.SearchPattern,
                    config.AllDirectories ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
            }
            catch (UnauthorizedAccessException ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Sorting makes group membership follow name order, ignoring case.
            Array.Sort(files, StringComparer.OrdinalIgnoreCase);
            // By copies uses ceiling division: 10 files in 3 copies gives size 4, so groups of 4,
            // 4 and 2. With no files, size is 0, but the loop never runs. Count mode's size is at
            // least 1 because nudCount's Minimum is 1.
            int size = config.ByCopies ? (files.Length + config.Copies - 1) / config.Copies : config.Count;
            int moved = 0, failed = 0, groups = 0;
            this.Cursor = Cursors.WaitCursor;
            for (int i = 0; i < files.Length; i++)
            {
                // With size 4, indexes 0 to 3 go to group 1 and 4 to 7 to group 2. After the loop
                // this holds the last group number, or 0 when there are no files.
                groups = i / size + 1;
                string folder = Path.Combine(savePath, config.GroupPattern.Replace(GroupTag, groups.ToString()));
                try
                {
                    Directory.CreateDirectory(folder);
                    // File.Move throws if the target name already exists; such files are counted
                    // as failed and left in place.
                    File.Move(files[i], Path.Combine(folder, Path.GetFileName(files[i])));
                    moved++;
                }
                catch
                {
                    failed++;
                }
            }
            this.Cursor = Cursors.Default;
            MessageBox.Show($"拆分完成：{moved}个文件移入{groups}个文件夹，失败{failed}个。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Setting DialogResult closes the modal dialog.
            this.DialogResult = DialogResult.OK;
        }

        private void btnPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog d = new FolderBrowserDialog();
            if (d.ShowDialog() == DialogResult.OK) txtPath.Text = d.SelectedPath;
        }

        private void btnSavePath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog d = new FolderBrowserDialog();
            if (d.ShowDialog() == DialogResult.OK) txtSavePath.Text = d.SelectedPath;
        }

        #region designer

        private System.ComponentModel.IContainer components = null;
        private Label lblPath;
        private TextBox txtPath;
        private Button btnPath;
        private CheckBox chkAllDirectories;
        private Label lblSearchPattern;
        private TextBox txtSearchPattern;
        private RadioButton rdoByCopies;
        private NumericUpDown nudCopies;
        private Label lblCopies;
        private RadioButton rdoByCount;
        private NumericUpDown nudCount;
        private Label lblCount;
        private Label lblGroupPattern;
        private TextBox txtGroupPattern;
        private Label lblGroupPatternTip;
        private Label lblSavePath;
        private TextBox txtSavePath;
        private Button btnSavePath;
        private Label lblSavePathTip;
        private Button btnOK;
        private Button btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblPath = new Label();
            this.txtPath = new TextBox();
            this.btnPath = new Button();
            this.chkAllDirectories = new CheckBox();
            this.lblSearchPattern = new Label();
            this.txtSearchPattern = new TextBox();
            this.rdoByCopies = new RadioButton();
            this.nudCopies = new NumericUpDown();
            this.lblCopies = new Label();
            this.rdoByCount = new RadioButton();
            this.nudCount = new NumericUpDown();
            this.lblCount = new Label();
            this.lblGroupPattern = new Label();
            this.txtGroupPattern = new TextBox();
            this.lblGroupPatternTip = new Label();
            this.lblSavePath = new Label();
            this.txtSavePath = new TextBox();
            this.btnSavePath = new Button();
            this.lblSavePathTip = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)this.nudCopies).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nudCount).BeginInit();
            this.SuspendLayout();
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new Point(20, 23);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new Size(65, 12);
            this.lblPath.Text = "拆分文件夹";
            // 
            // txtPath
            // 
            this.txtPath.Location = new Point(100, 20);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new Size(360, 21);
            this.txtPath.TabIndex = 0;
            // 
            // btnPath
            // 
            this.btnPath.Location = new Point(466, 19);
            this.btnPath.Name = "btnPath";
            this.btnPath.Size = new Size(75, 23);
            this.btnPath.TabIndex = 1;
            this.btnPath.Text = "浏览...";
            this.btnPath.Click += new EventHandler(this.btnPath_Click);
            // 
            // chkAllDirectories
            // 
            this.chkAllDirectories.AutoSize = true;
            this.chkAllDirectories.Location = new Point(100, 50);
            this.chkAllDirectories.Name = "chkAllDirectories";
            this.chkAllDirectories.Size = new Size(84, 16);
            this.chkAllDirectories.TabIndex = 2;
            this.chkAllDirectories.Text = "包含子目录";
            // 
            // lblSearchPattern
            // 
            this.lblSearchPattern.AutoSize = true;
            this.lblSearchPattern.Location = new Point(20, 81);
            this.lblSearchPattern.Name = "lblSearchPattern";
            this.lblSearchPattern.Size = new Size(53, 12);
            this.lblSearchPattern.Text = "文件类型";
            // 
            // txtSearchPattern
            // 
            this.txtSearchPattern.Location = new Point(100, 78);
            this.txtSearchPattern.Name = "txtSearchPattern";
            this.txtSearchPattern.Size = new Size(120, 21);
            this.txtSearchPattern.TabIndex = 3;
            // 
            // rdoByCopies
            // 
            this.rdoByCopies.AutoSize = true;
            this.rdoByCopies.Location = new Point(100, 113);
            this.rdoByCopies.Name = "rdoByCopies";
            this.rdoByCopies.Size = new Size(72, 16);
            this.rdoByCopies.TabIndex = 4;
            this.rdoByCopies.Text = "平均分成";
            // 
            // nudCopies
            // 
            this.nudCopies.Location = new Point(180, 111);
            this.nudCopies.Maximum = 100000;
            this.nudCopies.Minimum = 1;
            this.nudCopies.Name = "nudCopies";
            this.nudCopies.Size = new Size(70, 21);
            this.nudCopies.TabIndex = 5;
            this.nudCopies.Value = 100;
            // 
            // lblCopies
            // 
            this.lblCopies.AutoSize = true;
            this.lblCopies.Location = new Point(256, 115);
            this.lblCopies.Name = "lblCopies";
            this.lblCopies.Size = new Size(17, 12);
            this.lblCopies.Text = "份";
            // 
            // rdoByCount
            // 
            this.rdoByCount.AutoSize = true;
            this.rdoByCount.Location = new Point(100, 143);
            this.rdoByCount.Name = "rdoByCount";
            this.rdoByCount.Size = new Size(36, 16);
            this.rdoByCount.TabIndex = 6;
            this.rdoByCount.Text = "每";
            // 
            // nudCount
            // 
            this.nudCount.Location = new Point(180, 141);
            this.nudCount.Maximum = 100000;
            this.nudCount.Minimum = 1;
            this.nudCount.Name = "nudCount";
            this.nudCount.Size = new Size(70, 21);
            this.nudCount.TabIndex = 7;
            this.nudCount.Value = 100;
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new Point(256, 145);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new Size(77, 12);
            this.lblCount.Text = "个文件一组";
            // 
            // lblGroupPattern
            // 
            this.lblGroupPattern.AutoSize = true;
            this.lblGroupPattern.Location = new Point(20, 177);
            this.lblGroupPattern.Name = "lblGroupPattern";
            this.lblGroupPattern.Size = new Size(65, 12);
            this.lblGroupPattern.Text = "分组表达式";
            // 
            // txtGroupPattern
            // 
            this.txtGroupPattern.Location = new Point(100, 174);
            this.txtGroupPattern.Name = "txtGroupPattern";
            this.txtGroupPattern.Size = new Size(120, 21);
            this.txtGroupPattern.TabIndex = 8;
            // 
            // lblGroupPatternTip
            // 
            this.lblGroupPatternTip.AutoSize = true;
            this.lblGroupPatternTip.ForeColor = SystemColors.ControlDarkDark;
            this.lblGroupPatternTip.Location = new Point(226, 177);
            this.lblGroupPatternTip.Name = "lblGroupPatternTip";
            this.lblGroupPatternTip.Size = new Size(300, 12);
            this.lblGroupPatternTip.Text = "分组文件夹的名称，(\\d+) 表示序号，如：第(\\d+)组";
            // 
            // lblSavePath
            // 
            this.lblSavePath.AutoSize = true;
            this.lblSavePath.Location = new Point(20, 211);
            this.lblSavePath.Name = "lblSavePath";
            this.lblSavePath.Size = new Size(53, 12);
            this.lblSavePath.Text = "保存位置";
            // 
            // txtSavePath
            // 
            this.txtSavePath.Location = new Point(100, 208);
            this.txtSavePath.Name = "txtSavePath";
            this.txtSavePath.Size = new Size(360, 21);
            this.txtSavePath.TabIndex = 9;
            // 
            // btnSavePath
            // 
            this.btnSavePath.Location = new Point(466, 207);
            this.btnSavePath.Name = "btnSavePath";
            this.btnSavePath.Size = new Size(75, 23);
            this.btnSavePath.TabIndex = 10;
            this.btnSavePath.Text = "浏览...";
            this.btnSavePath.Click += new EventHandler(this.btnSavePath_Click);
            // 
            // lblSavePathTip
            // 
            this.lblSavePathTip.AutoSize = true;
            this.lblSavePathTip.ForeColor = SystemColors.ControlDarkDark;
            this.lblSavePathTip.Location = new Point(100, 234);
            this.lblSavePathTip.Name = "lblSavePathTip";
            this.lblSavePathTip.Size = new Size(200, 12);
            this.lblSavePathTip.Text = "为空则分组文件夹建在拆分文件夹中";
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(385, 265);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(466, 265);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "取消";
            // 
            // FrmMain
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(560, 305);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.btnPath);
            this.Controls.Add(this.chkAllDirectories);
            this.Controls.Add(this.lblSearchPattern);
            this.Controls.Add(this.txtSearchPattern);
            this.Controls.Add(this.rdoByCopies);
            this.Controls.Add(this.nudCopies);
            this.Controls.Add(this.lblCopies);
            this.Controls.Add(this.rdoByCount);
            this.Controls.Add(this.nudCount);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.lblGroupPattern);
            this.Controls.Add(this.txtGroupPattern);
            this.Controls.Add(this.lblGroupPatternTip);
            this.Controls.Add(this.lblSavePath);
            this.Controls.Add(this.txtSavePath);
            this.Controls.Add(this.btnSavePath);
            this.Controls.Add(this.lblSavePathTip);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMain";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "文件夹拆分";
            this.Load += new EventHandler(this.FrmMain_Load);
            ((System.ComponentModel.ISupportInitialize)this.nudCopies).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.nudCount).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
