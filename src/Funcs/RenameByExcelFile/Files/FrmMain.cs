/*
 * Shows a dialog that renames the files or folders listed in an Excel sheet, either directly or by
 * writing a batch file of ren commands. On load it attaches the button handlers and refills the
 * three text boxes from saved settings. The execute button validates the inputs, saves them when
 * _isFileModel is set, and runs Excute on a worker thread. The generate button first asks a second
 * dialog whether relative paths get the default directory, then asks for a .bat path and runs
 * Generate on a worker thread. Both workers read the text boxes through Invoke, build
 * RenameCommand lists with ToRenameCommandList, advance pBar_Total, and re-enable controls in
 * finally.
 */
using Microsoft.VisualBasic.Devices;
using Spirit.Utils.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Spirit.Funcs.RenameByExcelFile.Files
{
    public class FrmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// In the shown code, isFileModel matters only to VerifyParamter, where it decides whether
        /// the entered paths are saved.
        /// </summary>
        public FrmMain(bool isFileModel = true)
        {
            InitializeComponent();
            _isFileModel = isFileModel;
        }

        /// <summary>
        /// Holds the most recently started worker, so FormClosing can abort it. Each click replaces
        /// the reference, so only the latest worker is tracked.
        /// </summary>
        System.Threading.Thread ThRenameFile;
        bool _isFileModel;
        /// <summary>
        /// Set by generateBtn_Click before the Generate thread starts, and read by that thread when
        /// it builds the command list.
        /// </summary>
        bool _WithFullPath;

        /// <summary>
        /// 窗体加载
        /// </summary>
        void FrmMain_Load(object sender, EventArgs e)
        {
            // InitializeComponent only wires Load, so every button handler is attached here, once
            // per load.
            this.FormClosing += new FormClosingEventHandler(FrmMain_FormClosing);
            this.generateBtn.Click += new EventHandler(generateBtn_Click);
            this.opendefaultDirBtn.Click += new EventHandler(opendefaultDirBtn_Click);
            this.execbtn.Click += new EventHandler(execbtn_Click);
            this.logbtn.Click += new EventHandler(logbtn_Click);
            this.logFileBtn.Click += new EventHandler(logFileBtn_Click);
            this.openExcelbtn.Click += new EventHandler(openExcelbtn_Click);

            //加载配置
            LoadLastEditConfig();
        }

        void LoadLastEditConfig()
        {
            // A fresh ImportConfigInfo goes to CfgsHelper.Get, and the fields of the object it
            // returns fill the three text boxes.
            ImportConfigInfo config = CfgsHelper.Get(new ImportConfigInfo());
            this.openFileTb.Text = config.ExcelFileName;
            this.defaultDirTb.Text = config.DefaultPath;
            this.logFileTb.Text = config.LogFileName;
        }

        /// <summary>
        /// 打开excel
        /// </summary>
        void openExcelbtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // Both .xls and .xlsx can be picked here; only the execute path requires .xlsx,
            // through VerifyParamter.
            openFileDialog.Filter = "Excel 2003 文件|*.xls|Excel 2007 文件|*.xlsx";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.openFileTb.Text = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// 日志文件
        /// </summary>
        void logFileBtn_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "文本文件|*.txt";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.logFileTb.Text = saveFileDialog.FileName;
            }
        }

        /// <summary>
        /// 打开默认目录
        /// </summary>
        void opendefaultDirBtn_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            string selectpath = this.defaultDirTb.Text.Trim();
            // The dialog starts in the current default directory only if that folder exists;
            // otherwise it opens at its own default.
            if (Directory.Exists(selectpath))
                folderBrowserDialog.SelectedPath = selectpath;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                this.defaultDirTb.Text = folderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// 获取需要重命名的数据
        /// </summary>
        static List<RenameCommand> ToRenameCommandList(DataTable dt, string defaultpath)
        {
            // Builds one command per row, in sheet order. It needs string cells in the 文件完整路径 and
            // 新文件名 columns; a blank cell comes back as DBNull, and the string cast then throws.
            // Example: with defaultpath D:\data, path \docs\a.txt, new name b and 后缀 .txt, the
            // path becomes D:\data\docs\a.txt and NewName becomes b.txt.
            List<RenameCommand> src = new List<RenameCommand>();

            //  是否存在文件扩展名列
            bool hasextcol = dt.Columns.Contains("后缀");

            foreach (DataRow dr in dt.Rows)
            {
                RenameCommand cmd = new RenameCommand();
                cmd.Path = (string)dr["文件完整路径"];
                //路径开头不能包含\（网络共享路径除外）
                if (!cmd.Path.StartsWith(@"\\"))
                    cmd.Path = cmd.Path.TrimStart(new[] { '\\' });

                // Leading backslashes were trimmed above so that Path.Combine does not treat the
                // path as rooted and drop defaultpath. A UNC path keeps its \\ and is rooted, so
                // Path.Combine returns it unchanged. An empty defaultpath leaves the path
                // relative.
                if (!cmd.Path.Contains(@":\"))
                {
                    cmd.Path = Path.Combine(defaultpath, cmd.Path);
                }

                // Without a 后缀 column, NewName is exactly the 新文件名 cell.
                string ext = hasextcol ? (string)dr["后缀"] : "";

                cmd.NewName = (string)dr["新文件名"] + ext;
                src.Add(cmd);
            }

            return src;
        }

        /// <summary>
        /// Same as the overload above, except that relative paths are joined with defaultpath only
        /// when WithFullPath is true. Otherwise they stay relative, after leading backslashes are
        /// trimmed, and are written that way into the ren lines.
        /// </summary>
        static List<RenameCommand> ToRenameCommandList(DataTable dt, string defaultpath, bool WithFullPath)
        {
            List<RenameCommand> src = new List<RenameCommand>();

            //  是否存在文件扩展名列
            bool hasextcol = dt.Columns.Contains("后缀");

            foreach (DataRow dr in dt.Rows)
            {
                RenameCommand cmd = new RenameCommand();
                cmd.Path = (string)dr["文件完整路径"];
                //路径开头不能包含\（网络共享路径除外）
                if (!cmd.Path.StartsWith(@"\\"))
                    cmd.Path = cmd.Path.TrimStart(new[] { '\\' });

                if (!cmd.Path.Contains(@":\") && WithFullPath)
                {
                    cmd.Path = Path.Combine(defaultpath, cmd.Path);
                }

                string ext = hasextcol ? (string)dr["后缀"] : "";

                cmd.NewName = (string)dr["新文件名"] + ext;
                src.Add(cmd);
            }

            return src;
        }

        /// <summary>
        /// 执行重命名文件
        /// </summary>
        void Excute()
        {
            try
            {
                // These locals are filled inside Invoke because only the UI thread may read
                // controls. Invoke waits for the delegate, so the values are set before the next
                // line runs.
                string logfile = null, excelFile = null, defaultPath = null;
                Invoke((MethodInvoker)delegate
                {
                    //禁用
                    foreach (Control ctr in Controls)
                        ctr.Enabled = false;
                    this.pBar_Total.Enabled = true;
                    Cursor = Cursors.WaitCursor;

                    //  确保存在文件
                    logfile = this.logFileTb.Text.Trim();
                    excelFile = openFileTb.Text.Trim();
                    defaultPath = defaultDirTb.Text.Trim();
                });
                // The log file is removed first, so it reflects only this run, as the form's tip
                // text says.
                if (File.Exists(logfile))
                    File.Delete(logfile);

                // Computer.FileSystem rename calls take a bare new name, not a full path, which is
                // why NewName holds only the name plus the suffix.
                Computer computer = new Computer();

                //读取表数据
                List<RenameCommand> rnames = ToRenameCommandList(ExcelImport.GetDataTable(excelFile), defaultPath);

                // The progress bar's maximum is the row count, and each item adds one before it is
                // handled. The bar therefore ends full, skipped and failed items included.
                Invoke((MethodInvoker)delegate
                {
                    pBar_Total.Minimum = 0;
                    pBar_Total.Maximum = rnames.Count;
                    pBar_Total.Value = 0;
                });
                int successCount = 0;
                int failCount = 0;

                //开始循环重命名
                foreach (RenameCommand item in rnames)
                {
                    Invoke((MethodInvoker)delegate { pBar_Total.Value += 1; });

                    //判断是目录还是文件
                    if (General.IsDirectory(item.Path))
                    {
                        //  忽略不存在的目录
                        if (!Directory.Exists(item.Path))
                        {
                            LogMgr.Record(logfile, "忽略", "文件夹不存在", item.Path, item.NewName);
                            failCount++;
                            continue;
                        }

                        try
                        {
                            // A rename that throws is logged with the exception message, and the
                            // loop goes on to the next item.
                            computer.FileSystem.RenameDirectory(item.Path, item.NewName);
                            LogMgr.Record(logfile, "成功", "", item.Path, item.NewName);
                            successCount++;
                        }
                        catch (Exception ex)
                        {
                            LogMgr.Record(logfile, "失败", ex.Message, item.Path, item.NewName);
                            failCount++;
                        }
                    }
                    else
                    {
                        //  忽略不存在的文件
                        if (!File.Exists(item.Path))
                        {
                            LogMgr.Record(logfile, "忽略", "文件不存在", item.Path, item.NewName);
                            failCount++;
                            continue;
                        }

                        //修改文件名
                        try
                        {
                            computer.FileSystem.RenameFile(item.Path, item.NewName);
                            LogMgr.Record(logfile, "成功", "", item.Path, item.NewName);
                            successCount++;
                        }
                        catch (Exception ex)
                        {
                            LogMgr.Record(logfile, "失败", ex.Message, item.Path, item.NewName);
                            failCount++;
                        }

                    }
                }

                // The summary appears only when the loop finishes. An abort lands in the empty
                // ThreadAbortException catch, so no message is shown.
                Invoke((MethodInvoker)delegate { MessageBox.Show($"处理完毕！成功{successCount}个，失败{failCount}个", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); });
            }
            catch (System.Threading.ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                Invoke((MethodInvoker)delegate { MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning); });
            }
            finally
            {
                // BeginInvoke only posts the restore. During FormClosing the UI thread is blocked
                // in Join, and a synchronous Invoke from here would wait on that blocked thread.
                BeginInvoke((MethodInvoker)delegate
                {
                    //恢复
                    foreach (Control ctr in Controls)
                        ctr.Enabled = true;
                    Cursor = Cursors.Default;
                });
            }
        }

        /// <summary>
        /// Takes object so it can serve as a ParameterizedThreadStart. The argument is the .bat
        /// path passed to Thread.Start.
        /// </summary>
        void Generate(object filePathobj)
        {
            try
            {
                string filePath = (string)filePathobj;

                string excelFile = null, defaultPath = null;
                Invoke((MethodInvoker)delegate
                {
                    //禁用
                    foreach (Control ctr in Controls)
                        ctr.Enabled = false;
                    pBar_Total.Enabled = true;
                    Cursor = Cursors.WaitCursor;
                    excelFile = openFileTb.Text.Trim();
                    defaultPath = defaultDirTb.Text.Trim();
                });

                //读取表数据
                List<RenameCommand> rnames = ToRenameCommandList(ExcelImport.GetDataTable(excelFile), defaultPath, _WithFullPath);

                StringBuilder sb = new StringBuilder();
                // Both arguments are quoted, so spaces survive, for example ren "D:\data\a.txt"
                // "b.txt".
                string format = @"ren ""{0}"" ""{1}""";
                //  使用进度条
                Invoke((MethodInvoker)delegate
                {
                    pBar_Total.Minimum = 0;
                    pBar_Total.Maximum = rnames.Count;
                    pBar_Total.Value = 0;
                });

                //开始循环重命名
                foreach (RenameCommand item in rnames)
                {
                    Invoke((MethodInvoker)delegate { pBar_Total.Value += 1; });

                    // EscapeBatchArg throws on any invalid character, which ends generation in the
                    // outer catch before anything is written.
                    sb.AppendLine(string.Format(format, EscapeBatchArg(item.Path), EscapeBatchArg(item.NewName)));
                }

                // Overwrites the chosen file with all lines at once, encoded as GB2312 rather than
                // UTF-8.
                File.WriteAllText(filePath, sb.ToString(), Encoding.GetEncoding("gb2312"));

                Invoke((MethodInvoker)delegate { MessageBox.Show("已生成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); });
            }
            catch (System.Threading.ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                Invoke((MethodInvoker)delegate { MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning); });
            }
            finally
            {
                BeginInvoke((MethodInvoker)delegate
                {
                    //恢复
                    foreach (Control ctr in Controls)
                        ctr.Enabled = true;
                    Cursor = Cursors.Default;
                });
            }
        }

        /// <summary>
        /// 批处理参数转义
        /// </summary>
        static string EscapeBatchArg(string value)
        {
            // Null passes through unchanged. Any character from Path.GetInvalidPathChars rejects
            // the whole value. Percent signs are doubled because cmd reads %% in a batch file as
            // one literal %; for example, 100% becomes 100%%.
            if (value == null)
                return value;
            if (value.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
                throw new ArgumentException("路径或名称包含无效字符：" + value);
            return value.Replace("%", "%%");
        }

        void generateBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The second dialog is used only for its WithFullPath choice, read after it
                // returns OK. Cancelling either dialog stops before a thread starts.
                Spirit.Funcs.RenameByTxtFile.BAT.FrmMain dlg = new Spirit.Funcs.RenameByTxtFile.BAT.FrmMain();
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                _WithFullPath = dlg.WithFullPath;

                //保存为文件
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Filter = "批处理文件|*.bat";
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // This path runs no VerifyParamter check, so a missing or .xls Excel file only
                // fails inside Generate.
                ThRenameFile = new System.Threading.Thread(Generate);
                ThRenameFile.Start(dialog.FileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 执行操作
        /// </summary>
        void execbtn_Click(object sender, EventArgs e)
        {
            // VerifyParamter shows its own message box on failure, so nothing more is reported
            // here.
            if (!VerifyParamter())
                return;

            ThRenameFile = new System.Threading.Thread(Excute);
            ThRenameFile.Start();
        }

        /// <summary>
        /// 查看日志
        /// </summary>
        void logbtn_Click(object sender, EventArgs e)
        {
            // Opens the log through General.ShellOpen only when the file exists.
            string logfile = this.logFileTb.Text;
            if (!File.Exists(logfile))
            {
                MessageBox.Show("未生成日志文件", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            General.ShellOpen(logfile);
        }

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Aborts a running worker, then waits for it to end before the form closes. The
            // worker's finally only posts its UI restore, so Join does not deadlock.
            if (ThRenameFile != null && ThRenameFile.IsAlive)
            {
                ThRenameFile.Abort();
                ThRenameFile.Join();
            }
        }

        /// <summary>
        /// 验证参数
        /// </summary>
        bool VerifyParamter()
        {
            // The checks run in order, and the first failure shows a message and returns false:
            // the Excel file must exist, its extension must be .xlsx in any case, and the default
            // directory may be empty or must exist. Settings are saved only after all checks pass.
            string path = openFileTb.Text.Trim();
            if (!File.Exists(path))
            {
                MessageBox.Show("excel文件不存在", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            if (Path.GetExtension(path).ToLower().Trim() != ".xlsx")
            {
                MessageBox.Show("当前操作仅支持xlsx格式的文件导入", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            string defaulPath = defaultDirTb.Text.Trim();
            if (defaulPath != "" && !Directory.Exists(defaulPath))
            {
                MessageBox.Show("默认目录不存在", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            if (_isFileModel)
            {
                CfgsHelper.Save(new ImportConfigInfo()
                {
                    ExcelFileName = openFileTb.Text.Trim(),
                    DefaultPath = defaultDirTb.Text.Trim(),
                    LogFileName = logFileTb.Text.Trim(),
                });
            }

            return true;
        }

        /// <summary>
        /// Designer-managed fields. components is disposed in Dispose when it is non-null.
        /// </summary>
        private IContainer components;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Button logbtn;
        private Label logTipLabel;
        private Button logFileBtn;
        private TextBox logFileTb;
        private Label logFileLabel;
        private Button generateBtn;
        private Label excelTipLabel;
        private Label defaultDirTipLabel;
        private Button openExcelbtn;
        private TextBox openFileTb;
        private Label openFileLabel;
        private Button execbtn;
        private ProgressBar pBar_Total;
        private Button opendefaultDirBtn;
        private TextBox defaultDirTb;
        private Label defaultDirLabel;
        private Label helpLabel2;
        private Label helpLabel5;
        private Label helpLabel4;
        private PictureBox pictureBox1;
        private Label helpLabel1;
        private Label helpLabel3;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two tabs: an execute page with the inputs and the progress bar, and a help
        /// page with instruction labels and an image from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmMain));
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.logbtn = new Button();
            this.logTipLabel = new Label();
            this.logFileBtn = new Button();
            this.logFileTb = new TextBox();
            this.logFileLabel = new Label();
            this.generateBtn = new Button();
            this.excelTipLabel = new Label();
            this.defaultDirTipLabel = new Label();
            this.openExcelbtn = new Button();
            this.openFileTb = new TextBox();
            this.openFileLabel = new Label();
            this.execbtn = new Button();
            this.pBar_Total = new ProgressBar();
            this.opendefaultDirBtn = new Button();
            this.defaultDirTb = new TextBox();
            this.defaultDirLabel = new Label();
            this.tabPage2 = new TabPage();
            this.helpLabel2 = new Label();
            this.helpLabel5 = new Label();
            this.helpLabel4 = new Label();
            this.pictureBox1 = new PictureBox();
            this.helpLabel1 = new Label();
            this.helpLabel3 = new Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new Point(10, 10);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(736, 432);
            this.tabControl1.TabIndex = 79;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.logbtn);
            this.tabPage1.Controls.Add(this.logTipLabel);
            this.tabPage1.Controls.Add(this.logFileBtn);
            this.tabPage1.Controls.Add(this.logFileTb);
            this.tabPage1.Controls.Add(this.logFileLabel);
            this.tabPage1.Controls.Add(this.generateBtn);
            this.tabPage1.Controls.Add(this.excelTipLabel);
            this.tabPage1.Controls.Add(this.defaultDirTipLabel);
            this.tabPage1.Controls.Add(this.openExcelbtn);
            this.tabPage1.Controls.Add(this.openFileTb);
            this.tabPage1.Controls.Add(this.openFileLabel);
            this.tabPage1.Controls.Add(this.execbtn);
            this.tabPage1.Controls.Add(this.pBar_Total);
            this.tabPage1.Controls.Add(this.opendefaultDirBtn);
            this.tabPage1.Controls.Add(this.defaultDirTb);
            this.tabPage1.Controls.Add(this.defaultDirLabel);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(728, 406);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "执行";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // logbtn
            // 
            this.logbtn.Location = new Point(525, 324);
            this.logbtn.Name = "logbtn";
            this.logbtn.Size = new Size(75, 23);
            this.logbtn.TabIndex = 6;
            this.logbtn.Text = "查看日志";
            this.logbtn.UseVisualStyleBackColor = true;
            // 
            // logTipLabel
            // 
            this.logTipLabel.AutoSize = true;
            this.logTipLabel.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.logTipLabel.ForeColor = SystemColors.ControlDarkDark;
            this.logTipLabel.Location = new Point(89, 239);
            this.logTipLabel.Name = "logTipLabel";
            this.logTipLabel.Size = new Size(488, 17);
            this.logTipLabel.TabIndex = 93;
            this.logTipLabel.Text = "日志文件记录每一项重命名的结果，执行前会清空已有的日志文件";
            // 
            // logFileBtn
            // 
            this.logFileBtn.Location = new Point(612, 215);
            this.logFileBtn.Name = "logFileBtn";
            this.logFileBtn.Size = new Size(75, 23);
            this.logFileBtn.TabIndex = 5;
            this.logFileBtn.Text = "浏览...";
            this.logFileBtn.UseVisualStyleBackColor = true;
            // 
            // logFileTb
            // 
            this.logFileTb.Location = new Point(89, 215);
            this.logFileTb.Name = "logFileTb";
            this.logFileTb.Size = new Size(511, 21);
            this.logFileTb.TabIndex = 4;
            // 
            // logFileLabel
            // 
            this.logFileLabel.AutoSize = true;
            this.logFileLabel.Location = new Point(33, 220);
            this.logFileLabel.Name = "logFileLabel";
            this.logFileLabel.Size = new Size(53, 12);
            this.logFileLabel.TabIndex = 90;
            this.logFileLabel.Text = "日志文件";
            // 
            // generateBtn
            // 
            this.generateBtn.Location = new Point(612, 324);
            this.generateBtn.Name = "generateBtn";
            this.generateBtn.Size = new Size(75, 23);
            this.generateBtn.TabIndex = 7;
            this.generateBtn.Text = "生成BAT";
            this.generateBtn.UseVisualStyleBackColor = true;
            // 
            // excelTipLabel
            // 
            this.excelTipLabel.AutoSize = true;
            this.excelTipLabel.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.excelTipLabel.ForeColor = SystemColors.ControlDarkDark;
            this.excelTipLabel.Location = new Point(89, 75);
            this.excelTipLabel.Name = "excelTipLabel";
            this.excelTipLabel.Size = new Size(248, 17);
            this.excelTipLabel.TabIndex = 88;
            this.excelTipLabel.Text = "表格需包含“文件完整路径”和“新文件名”列";
            // 
            // defaultDirTipLabel
            // 
            this.defaultDirTipLabel.AutoSize = true;
            this.defaultDirTipLabel.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.defaultDirTipLabel.ForeColor = SystemColors.ControlDarkDark;
            this.defaultDirTipLabel.Location = new Point(89, 157);
            this.defaultDirTipLabel.Name = "defaultDirTipLabel";
            this.defaultDirTipLabel.Size = new Size(388, 17);
            this.defaultDirTipLabel.TabIndex = 87;
            this.defaultDirTipLabel.Text = "“文件完整路径”为相对路径时，将与默认目录组合成完整路径";
            // 
            // openExcelbtn
            // 
            this.openExcelbtn.Location = new Point(609, 50);
            this.openExcelbtn.Name = "openExcelbtn";
            this.openExcelbtn.Size = new Size(75, 23);
            this.openExcelbtn.TabIndex = 1;
            this.openExcelbtn.Text = "浏览...";
            this.openExcelbtn.UseVisualStyleBackColor = true;
            // 
            // openFileTb
            // 
            this.openFileTb.Location = new Point(89, 51);
            this.openFileTb.Name = "openFileTb";
            this.openFileTb.Size = new Size(511, 21);
            this.openFileTb.TabIndex = 0;
            // 
            // openFileLabel
            // 
            this.openFileLabel.AutoSize = true;
            this.openFileLabel.Location = new Point(30, 55);
            this.openFileLabel.Name = "openFileLabel";
            this.openFileLabel.Size = new Size(53, 12);
            this.openFileLabel.TabIndex = 84;
            this.openFileLabel.Text = "Excel文件";
            // 
            // execbtn
            // 
            this.execbtn.Location = new Point(612, 354);
            this.execbtn.Name = "execbtn";
            this.execbtn.Size = new Size(75, 23);
            this.execbtn.TabIndex = 8;
            this.execbtn.Text = "执行";
            this.execbtn.UseVisualStyleBackColor = true;
            // 
            // pBar_Total
            // 
            this.pBar_Total.Location = new Point(89, 357);
            this.pBar_Total.Name = "pBar_Total";
            this.pBar_Total.Size = new Size(511, 18);
            this.pBar_Total.TabIndex = 82;
            // 
            // opendefaultDirBtn
            // 
            this.opendefaultDirBtn.Location = new Point(612, 134);
            this.opendefaultDirBtn.Name = "opendefaultDirBtn";
            this.opendefaultDirBtn.Size = new Size(75, 23);
            this.opendefaultDirBtn.TabIndex = 3;
            this.opendefaultDirBtn.Text = "浏览...";
            this.opendefaultDirBtn.UseVisualStyleBackColor = true;
            // 
            // defaultDirTb
            // 
            this.defaultDirTb.Location = new Point(89, 133);
            this.defaultDirTb.Name = "defaultDirTb";
            this.defaultDirTb.Size = new Size(511, 21);
            this.defaultDirTb.TabIndex = 2;
            // 
            // defaultDirLabel
            // 
            this.defaultDirLabel.AutoSize = true;
            this.defaultDirLabel.Location = new Point(30, 139);
            this.defaultDirLabel.Name = "defaultDirLabel";
            this.defaultDirLabel.Size = new Size(53, 12);
            this.defaultDirLabel.TabIndex = 79;
            this.defaultDirLabel.Text = "默认目录";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.helpLabel3);
            this.tabPage2.Controls.Add(this.helpLabel1);
            this.tabPage2.Controls.Add(this.pictureBox1);
            this.tabPage2.Controls.Add(this.helpLabel2);
            this.tabPage2.Controls.Add(this.helpLabel5);
            this.tabPage2.Controls.Add(this.helpLabel4);
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(728, 406);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "使用说明";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // helpLabel2
            // 
            this.helpLabel2.AutoSize = true;
            this.helpLabel2.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.helpLabel2.ForeColor = SystemColors.ControlDarkDark;
            this.helpLabel2.Location = new Point(40, 51);
            this.helpLabel2.Name = "helpLabel2";
            this.helpLabel2.Size = new Size(417, 17);
            this.helpLabel2.TabIndex = 41;
            this.helpLabel2.Text = "2. “文件完整路径”列填写原文件或文件夹路径，“新文件名”列填写新名称";
            // 
            // helpLabel5
            // 
            this.helpLabel5.AutoSize = true;
            this.helpLabel5.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.helpLabel5.ForeColor = SystemColors.ControlDarkDark;
            this.helpLabel5.Location = new Point(40, 364);
            this.helpLabel5.Name = "helpLabel5";
            this.helpLabel5.Size = new Size(551, 17);
            this.helpLabel5.TabIndex = 39;
            this.helpLabel5.Text = "5. 也可以点击“生成BAT”，将重命名命令保存为批处理文件";
            // 
            // helpLabel4
            // 
            this.helpLabel4.AutoSize = true;
            this.helpLabel4.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.helpLabel4.ForeColor = SystemColors.ControlDarkDark;
            this.helpLabel4.Location = new Point(40, 337);
            this.helpLabel4.Name = "helpLabel4";
            this.helpLabel4.Size = new Size(467, 17);
            this.helpLabel4.TabIndex = 38;
            this.helpLabel4.Text = "4. 选择表格、默认目录和日志文件后点击“执行”";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new Point(64, 105);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(614, 222);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 42;
            this.pictureBox1.TabStop = false;
            // 
            // helpLabel1
            // 
            this.helpLabel1.AutoSize = true;
            this.helpLabel1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.helpLabel1.ForeColor = SystemColors.ControlDarkDark;
            this.helpLabel1.Location = new Point(40, 24);
            this.helpLabel1.Name = "helpLabel1";
            this.helpLabel1.Size = new Size(404, 17);
            this.helpLabel1.TabIndex = 43;
            this.helpLabel1.Text = "1. 按下图格式准备 xlsx 表格，第一行为列名";
            // 
            // helpLabel3
            // 
            this.helpLabel3.AutoSize = true;
            this.helpLabel3.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.helpLabel3.ForeColor = SystemColors.ControlDarkDark;
            this.helpLabel3.Location = new Point(40, 78);
            this.helpLabel3.Name = "helpLabel3";
            this.helpLabel3.Size = new Size(605, 17);
            this.helpLabel3.TabIndex = 44;
            this.helpLabel3.Text = "3. 可选“后缀”列填写扩展名，将追加在新名称之后";
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(756, 452);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMain";
            this.Padding = new Padding(10);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "按Excel规则重命名文件";
            this.Load += new EventHandler(this.FrmMain_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
