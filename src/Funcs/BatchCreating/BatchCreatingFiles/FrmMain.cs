using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Spirit.Utils.Common;
using Spirit.Utils.DragDrop;

namespace Spirit.Funcs.BatchCreating.BatchCreatingFiles
{
    /// <summary>
    /// 按名称列表，用模板文件批量新建文件
    /// </summary>
    public class FrmMain : Form
    {
        public FrmMain()
        {
            InitializeComponent();
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            new TextBoxDragDrop(txtTemplateFileName, true, null);
            // Drops onto the names box are limited to .txt and .xlsx, matching the browse filter.
            new TextBoxDragDrop(txtNamesFileName, true, new List<string> { ".txt", ".xlsx" });
            new TextBoxDragDrop(txtSavePath);

            // Restores the last-used settings. A default instance is passed for CfgsHelper.Get to
            // use.
            ConfigInfo config = CfgsHelper.Get(new ConfigInfo());
            txtTemplateFileName.Text = config.TemplateFileName;
            txtNamesFileName.Text = config.NamesFileName;
            txtSavePath.Text = config.SavePath;
            txtLogFileName.Text = config.LogFileName;
            chkAutoDelete.Checked = config.AutoDelete;
        }

        private void btnCreating_Click(object sender, EventArgs e)
        {
            ConfigInfo config = new ConfigInfo
            {
                TemplateFileName = txtTemplateFileName.Text.Trim(),
                NamesFileName = txtNamesFileName.Text.Trim(),
                SavePath = txtSavePath.Text.Trim(),
                LogFileName = txtLogFileName.Text.Trim(),
                AutoDelete = chkAutoDelete.Checked
            };
            if (!File.Exists(config.TemplateFileName))
            {
                MessageBox.Show("模板文件不存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!File.Exists(config.NamesFileName))
            {
                MessageBox.Show("名称文件不存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!Directory.Exists(config.SavePath))
            {
                MessageBox.Show("保存位置不存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The log file only needs a non-empty name, because it is written during the run.
            if (config.LogFileName == "")
            {
                MessageBox.Show("请指定日志文件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Saved once validation passes and before any file is created, so the settings persist
            // even if creation fails.
            CfgsHelper.Save(config);

            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Each run starts with a fresh log.
                if (File.Exists(config.LogFileName)) File.Delete(config.LogFileName);

                List<string> names = Utils.GetNames(config.NamesFileName);
                // Maximum equals the name count and the loop adds one per name, so the bar ends
                // exactly at Maximum.
                prbValue.Maximum = names.Count;
                prbValue.Value = 0;

                string extension = Path.GetExtension(config.TemplateFileName);
                int success = 0, failed = 0, existCount = 0;
                foreach (string name in names)
                {
                    prbValue.Value++;
                    // Starts as the raw name so the log still has a value if Combine throws on
                    // invalid characters.
                    string path = name;
                    try
                    {
                        // A name without an extension takes the template's. With "tpl.docx", "a"
                        // becomes "a.docx" and "b.txt" stays "b.txt". "v1.2" counts as having the
                        // extension ".2" and is kept as is.
                        path = Path.Combine(config.SavePath, Path.HasExtension(name) ? name : name + extension);
                        // With AutoDelete off, existing files are only counted and logged, never
                        // touched. With it on, File.Copy overwrites them.
                        if (File.Exists(path) && !config.AutoDelete)
                        {
                            LogMgr.Record(config.LogFileName, "FileExist", "文件已存在！", path);
                            ++existCount;
                            continue;
                        }
                        File.Copy(config.TemplateFileName, path, true);
                        LogMgr.Record(config.LogFileName, "Success", "创建成功！", path);
                        ++success;
                    }
                    catch (Exception ex)
                    {
                        LogMgr.Record(config.LogFileName, "Error", ex.Message, path);
                        ++failed;
                    }
                }

                MessageBox.Show($"创建成功{success}个，失败{failed}个，存在{existCount}个。",
                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void btnTemplate_Click(object sender, EventArgs e)
        {
            OpenFileDialog d = new OpenFileDialog { Filter = "所有文件|*.*" };
            if (d.ShowDialog() == DialogResult.OK) txtTemplateFileName.Text = d.FileName;
        }

        private void btnNames_Click(object sender, EventArgs e)
        {
            OpenFileDialog d = new OpenFileDialog { Filter = "名称文件|*.txt;*.xlsx" };
            if (d.ShowDialog() == DialogResult.OK) txtNamesFileName.Text = d.FileName;
        }

        private void btnSavePath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog d = new FolderBrowserDialog();
            if (d.ShowDialog() == DialogResult.OK) txtSavePath.Text = d.SelectedPath;
        }

        private void btnLogFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog d = new SaveFileDialog { Filter = "文本文件|*.txt" };
            if (d.ShowDialog() == DialogResult.OK) txtLogFileName.Text = d.FileName;
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            if (!File.Exists(txtLogFileName.Text))
            {
                MessageBox.Show("文件不存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            General.ShellOpen(txtLogFileName.Text);
        }

        #region designer

        private System.ComponentModel.IContainer components = null;
        private Label lblTemplateFileName;
        private TextBox txtTemplateFileName;
        private Button btnTemplate;
        private Label lblNamesFileName;
        private TextBox txtNamesFileName;
        private Button btnNames;
        private Label lblNamesTip;
        private Label lblSavePath;
        private TextBox txtSavePath;
        private Button btnSavePath;
        private Label lblLogFileName;
        private TextBox txtLogFileName;
        private Button btnLogFile;
        private CheckBox chkAutoDelete;
        private ProgressBar prbValue;
        private Button btnCreating;
        private Button btnShow;
        private Button btnClose;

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
            this.lblTemplateFileName = new Label();
            this.txtTemplateFileName = new TextBox();
            this.btnTemplate = new Button();
            this.lblNamesFileName = new Label();
            this.txtNamesFileName = new TextBox();
            this.btnNames = new Button();
            this.lblNamesTip = new Label();
            this.lblSavePath = new Label();
            this.txtSavePath = new TextBox();
            this.btnSavePath = new Button();
            this.lblLogFileName = new Label();
            this.txtLogFileName = new TextBox();
            this.btnLogFile = new Button();
            this.chkAutoDelete = new CheckBox();
            this.prbValue = new ProgressBar();
            this.btnCreating = new Button();
            this.btnShow = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // lblTemplateFileName
            // 
            this.lblTemplateFileName.AutoSize = true;
            this.lblTemplateFileName.Location = new Point(20, 23);
            this.lblTemplateFileName.Name = "lblTemplateFileName";
            this.lblTemplateFileName.Size = new Size(53, 12);
            this.lblTemplateFileName.Text = "模板文件";
            // 
            // txtTemplateFileName
            // 
            this.txtTemplateFileName.Location = new Point(90, 20);
            this.txtTemplateFileName.Name = "txtTemplateFileName";
            this.txtTemplateFileName.Size = new Size(393, 21);
            this.txtTemplateFileName.TabIndex = 0;
            // 
            // btnTemplate
            // 
            this.btnTemplate.Location = new Point(490, 19);
            this.btnTemplate.Name = "btnTemplate";
            this.btnTemplate.Size = new Size(75, 23);
            this.btnTemplate.TabIndex = 1;
            this.btnTemplate.Text = "浏览...";
            this.btnTemplate.Click += new EventHandler(this.btnTemplate_Click);
            // 
            // lblNamesFileName
            // 
            this.lblNamesFileName.AutoSize = true;
            this.lblNamesFileName.Location = new Point(20, 58);
            this.lblNamesFileName.Name = "lblNamesFileName";
            this.lblNamesFileName.Size = new Size(53, 12);
            this.lblNamesFileName.Text = "名称文件";
            // 
            // txtNamesFileName
            // 
            this.txtNamesFileName.Location = new Point(90, 55);
            this.txtNamesFileName.Name = "txtNamesFileName";
            this.txtNamesFileName.Size = new Size(393, 21);
            this.txtNamesFileName.TabIndex = 2;
            // 
            // btnNames
            // 
            this.btnNames.Location = new Point(490, 54);
            this.btnNames.Name = "btnNames";
            this.btnNames.Size = new Size(75, 23);
            this.btnNames.TabIndex = 3;
            this.btnNames.Text = "浏览...";
            this.btnNames.Click += new EventHandler(this.btnNames_Click);
            // 
            // lblNamesTip
            // 
            this.lblNamesTip.AutoSize = true;
            this.lblNamesTip.ForeColor = SystemColors.ControlDarkDark;
            this.lblNamesTip.Location = new Point(90, 80);
            this.lblNamesTip.Name = "lblNamesTip";
            this.lblNamesTip.Size = new Size(400, 12);
            this.lblNamesTip.Text = "文本（UTF-8）每行一个名称，Excel 取标题为“A”的列；无扩展名时用模板的扩展名";
            // 
            // lblSavePath
            // 
            this.lblSavePath.AutoSize = true;
            this.lblSavePath.Location = new Point(20, 113);
            this.lblSavePath.Name = "lblSavePath";
            this.lblSavePath.Size = new Size(53, 12);
            this.lblSavePath.Text = "保存位置";
            // 
            // txtSavePath
            // 
            this.txtSavePath.Location = new Point(90, 110);
            this.txtSavePath.Name = "txtSavePath";
            this.txtSavePath.Size = new Size(393, 21);
            this.txtSavePath.TabIndex = 4;
            // 
            // btnSavePath
            // 
            this.btnSavePath.Location = new Point(490, 109);
            this.btnSavePath.Name = "btnSavePath";
            this.btnSavePath.Size = new Size(75, 23);
            this.btnSavePath.TabIndex = 5;
            this.btnSavePath.Text = "浏览...";
            this.btnSavePath.Click += new EventHandler(this.btnSavePath_Click);
            // 
            // lblLogFileName
            // 
            this.lblLogFileName.AutoSize = true;
            this.lblLogFileName.Location = new Point(20, 148);
            this.lblLogFileName.Name = "lblLogFileName";
            this.lblLogFileName.Size = new Size(53, 12);
            this.lblLogFileName.Text = "日志文件";
            // 
            // txtLogFileName
            // 
            this.txtLogFileName.Location = new Point(90, 145);
            this.txtLogFileName.Name = "txtLogFileName";
            this.txtLogFileName.Size = new Size(393, 21);
            this.txtLogFileName.TabIndex = 6;
            // 
            // btnLogFile
            // 
            this.btnLogFile.Location = new Point(490, 144);
            this.btnLogFile.Name = "btnLogFile";
            this.btnLogFile.Size = new Size(75, 23);
            this.btnLogFile.TabIndex = 7;
            this.btnLogFile.Text = "浏览...";
            this.btnLogFile.Click += new EventHandler(this.btnLogFile_Click);
            // 
            // chkAutoDelete
            // 
            this.chkAutoDelete.AutoSize = true;
            this.chkAutoDelete.Location = new Point(90, 180);
            this.chkAutoDelete.Name = "chkAutoDelete";
            this.chkAutoDelete.Size = new Size(200, 16);
            this.chkAutoDelete.TabIndex = 8;
            this.chkAutoDelete.Text = "自动删除（覆盖）已存在的同名文件";
            // 
            // prbValue
            // 
            this.prbValue.Location = new Point(90, 212);
            this.prbValue.Name = "prbValue";
            this.prbValue.Size = new Size(475, 18);
            // 
            // btnCreating
            // 
            this.btnCreating.Location = new Point(328, 250);
            this.btnCreating.Name = "btnCreating";
            this.btnCreating.Size = new Size(75, 23);
            this.btnCreating.TabIndex = 9;
            this.btnCreating.Text = "开始新建";
            this.btnCreating.Click += new EventHandler(this.btnCreating_Click);
            // 
            // btnShow
            // 
            this.btnShow.Location = new Point(409, 250);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new Size(75, 23);
            this.btnShow.TabIndex = 10;
            this.btnShow.Text = "查看日志";
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(490, 250);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "关闭";
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(590, 290);
            this.Controls.Add(this.lblTemplateFileName);
            this.Controls.Add(this.txtTemplateFileName);
            this.Controls.Add(this.btnTemplate);
            this.Controls.Add(this.lblNamesFileName);
            this.Controls.Add(this.txtNamesFileName);
            this.Controls.Add(this.btnNames);
            this.Controls.Add(this.lblNamesTip);
            this.Controls.Add(this.lblSavePath);
            this.Controls.Add(this.txtSavePath);
            this.Controls.Add(this.btnSavePath);
            this.Controls.Add(this.lblLogFileName);
            this.Controls.Add(this.txtLogFileName);
            this.Controls.Add(this.btnLogFile);
            this.Controls.Add(this.chkAutoDelete);
            this.Controls.Add(this.prbValue);
            this.Controls.Add(this.btnCreating);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMain";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "批量新建文件";
            this.Load += new EventHandler(this.FrmMain_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
