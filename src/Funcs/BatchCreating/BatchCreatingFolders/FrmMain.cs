/*
 * Creates folders in bulk from a list of names read from a text or Excel file, and can also write
 * that list out as echo commands in a text file. Each action button checks its inputs on the UI
 * thread, saves them through CfgsHelper, then starts a worker thread stored in _thread. The worker
 * disables the form's controls, reads the names, and advances prbValue once per name through
 * Invoke. Its finally block re-enables the controls. The load handler restores the saved paths,
 * and the closing handler aborts and joins a running worker before the form closes.
 */
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Newtonsoft.Json;
using Spirit.Utils.Common;
using Spirit.Utils.DragDrop;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Spirit.Funcs.BatchCreating.BatchCreatingFolders
{
    public class FrmMain : Form
    {
        #region data

        /// <summary>
        /// Holds the most recently started worker; both btnCreating_Click and btnAbsolutePath_Click
        /// overwrite it, so _FormClosing can only stop the latest one.
        /// </summary>
        private Thread _thread;

        #endregion

        #region method

        public FrmMain()
        {
            InitializeComponent();
        }

        #region ui event

        private void btnCreating_Click(object sender, EventArgs e)
        {
            // The check also saves the settings, so an invalid input starts no thread and leaves
            // the stored config as it was.
            if (!CheckSetting()) return;

            // A new Thread is a foreground thread by default, so a running job keeps the process
            // alive until it ends or is aborted.
            this._thread = new Thread(_Creating);
            this._thread.Start();
        }

        private bool CheckSetting()
        {
            string src = txtDefaultpath.Text.Trim();
            // An empty target folder is allowed: Path.Combine("", "a") gives "a", which resolves
            // against the process's current directory.
            if (src != "" && !Directory.Exists(src))
            {
                MessageBox.Show("目标文件夹不存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            string file = txtFileName.Text.Trim();
            if (file == "" || !File.Exists(file))
            {
                MessageBox.Show("文件不存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            string logFile = txtLogFile.Text.Trim();
            // The log file only needs a name; it does not have to exist yet.
            if (logFile == "")
            {
                MessageBox.Show("请指定日志文件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            ConfigInfo config = new ConfigInfo
            {
                NamesFileName = file,
                DefaultPath = src,
                LogFileName = logFile
            };

            // Saving happens only once all three checks have passed.
            CfgsHelper.Save(config);

            return true;
        }

        private void _Creating()
        {
            try
            {
                string src = null, file = null, logFile = null;
                // The text boxes are read inside Invoke because they belong to the UI thread;
                // Invoke waits for the delegate, so src, file and logFile are set before the next
                // statement uses them.
                Invoke((MethodInvoker)delegate
                {
                    this.Cursor = Cursors.WaitCursor;
                    // this.Controls holds only pnlMain, so disabling it disables every control
                    // nested inside it.
                    foreach (Control c in this.Controls) c.Enabled = false;

                    prbValue.Enabled = true;

                    src = txtDefaultpath.Text.Trim();
                    file = txtFileName.Text.Trim();
                    logFile = txtLogFile.Text.Trim();
                });
                // Deleting the old log first leaves only this run's entries in it.
                if (File.Exists(logFile)) File.Delete(logFile);

                List<string> names = Utils.GetNames(file);
                Invoke((MethodInvoker)delegate
                {
                    prbValue.Value = 0;
                    prbValue.Minimum = 0;
                    prbValue.Maximum = names.Count;
                });
                
                int success = 0, failed = 0, existCount = 0;
                foreach (var n in names)
                {
                    // The bar advances before the name is handled, so after the last name Value
                    // equals Maximum, which is names.Count.
                    Invoke((MethodInvoker)delegate { prbValue.Value++; });

                    string path = n;
                    // A name containing ":\" such as "D:\x\y" is used unchanged. Any other name is
                    // joined to the target folder, so src "E:\out" and name "a\b" give
                    // "E:\out\a\b".
                    if (!n.Contains(":\\"))
                        path = Path.Combine(src, n);

                    // An existing folder is counted and logged separately and is not treated as a
                    // success.
                    if (Directory.Exists(path))
                    {
                        LogMgr.Record(logFile, "DirExist", "目录已存在！", path);
                        ++existCount;
                        continue;
                    }
                    
                    // 文件夹不存在，创建
                    if (!Directory.Exists(path))
                    {
                        try
                        {
                            // CreateDirectory also creates missing parent folders. A failure is
                            // logged and counted, and the loop moves on to the next name.
                            Directory.CreateDirectory(path);
                            LogMgr.Record(logFile, "Success", "创建成功！", path);
                            ++success;
                        }
                        catch (Exception ex)
                        {
                            LogMgr.Record(logFile, "Error", ex.Message, path);
                            ++failed;
                        }
                    }
                }

                Invoke((MethodInvoker)delegate
                {
                    // Each name increments exactly one of the three counters, so together they add
                    // up to names.Count.
                    MessageBox.Show($"创建成功{success}个，失败{failed}个，存在{existCount}个。",
                        "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                });
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                // Any other exception, for example from reading the names or deleting the log,
                // ends the whole run with a single message.
                Invoke((MethodInvoker)delegate { MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning); });
            }
            finally
            {
                // BeginInvoke only queues the delegate. A synchronous Invoke would wait for the UI
                // thread, which may be blocked in Join inside _FormClosing.
                BeginInvoke((MethodInvoker)delegate
                {
                    foreach (Control c in this.Controls) c.Enabled = true;

                    this.Cursor = Cursors.Default;
                });
            }
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            // The log path can then be changed only through btnChangess's save dialog.
            txtLogFile.ReadOnly = true;
            txtLogFile.BackColor = Color.White;

            TextBoxDragDrop d = new TextBoxDragDrop(txtDefaultpath);
            // The extensions passed here match the filter of btnFind's open dialog.
            d = new TextBoxDragDrop(txtFileName, true,
                new List<string> { ".txt", ".xls", ".xlsx" });

            var config = GetConfig();
            txtDefaultpath.Text = config.DefaultPath;
            txtFileName.Text = config.NamesFileName;
            txtLogFile.Text = config.LogFileName;

            // Subscribed here rather than in InitializeComponent, so it is attached once the form
            // loads.
            FormClosing += _FormClosing;
        }

        private static ConfigInfo GetConfig()
        {
            return CfgsHelper.Get(new ConfigInfo());
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            OpenFileDialog d = new OpenFileDialog
            {
                Filter = "名称文件|*.txt;*.xls;*.xlsx"
            };
            if (d.ShowDialog() != DialogResult.OK) return;

            txtFileName.Text = d.FileName;
        }

        private void btnSrc_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog d = new FolderBrowserDialog();
            if (d.ShowDialog() != DialogResult.OK) return;

            txtDefaultpath.Text = d.SelectedPath;
        }

        private void _FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this._thread != null
                && this._thread.IsAlive)
            {
                // Abort raises ThreadAbortException in the worker, where an empty catch swallows
                // it. Join then waits for the worker's finally block to finish.
                this._thread.Abort();
                this._thread.Join();
            }
        }

        private void btnAbsolutePath_Click(object sender, EventArgs e)
        {
            try
            {
                string file = txtFileName.Text.Trim();
                // An empty text box fails this check too, because File.Exists returns false for an
                // empty path.
                if (!File.Exists(file))
                {
                    MessageBox.Show("文件不存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Only the names file and target folder are updated, so the stored log file name
                // is kept.
                ConfigInfo config = GetConfig();
                config.NamesFileName = file;
                config.DefaultPath = txtDefaultpath.Text.Trim();
                CfgsHelper.Save(config);

                SaveFileDialog d = new SaveFileDialog
                {
                    Filter = "TEXT|*.txt"
                };
                if (d.ShowDialog() != DialogResult.OK) return;

                _thread = new Thread(_GetAbsolutePath);
                // The chosen output path is passed as the thread's start parameter and arrives as
                // the object argument of _GetAbsolutePath.
                _thread.Start(d.FileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 获取绝对路径
        /// </summary>
        private void _GetAbsolutePath(object filename)
        {
            try
            {
                string s = (string)filename;

                string file = null;
                Invoke((MethodInvoker)delegate
                {
                    foreach (Control c in this.Controls) c.Enabled = false;

                    prbValue.Enabled = true;

                    this.Cursor = Cursors.WaitCursor;
                    file = txtFileName.Text.Trim();
                });
                List<string> names = Utils.GetNames(file);

                StringBuilder sb = new StringBuilder();
                // string.Format treats only braces specially, so "%%cd%%" is copied as written.
                // The name "a\b" becomes the line "echo %%cd%%\a\b", and in a batch file each %%
                // is read as a single %.
                string format = "echo %%cd%%\\{0}";

                Invoke((MethodInvoker)delegate
                {
                    prbValue.Minimum = 0;
                    prbValue.Maximum = names.Count;
                    prbValue.Value = 0;
                });

                foreach (var n in names)
                {
                    Invoke((MethodInvoker)delegate { prbValue.Value++; });

                    string line = string.Format(format, n);
                    sb.AppendLine(line);
                }

                // The whole text is written in one call using the gb2312 code page, replacing any
                // existing file at that path.
                File.WriteAllText(s, sb.ToString(), Encoding.GetEncoding("gb2312"));

                Invoke((MethodInvoker)delegate
                {
                    MessageBox.Show("绝对路径生成完成"
                        , "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                });
            }
            catch (ThreadAbortException)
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
                    foreach (Control c in this.Controls)
                        c.Enabled = true;

                    this.Cursor = Cursors.Default;
                });
            }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            // The path is used as typed and, unlike the other inputs, is not trimmed.
            var file = txtLogFile.Text;
            if (!File.Exists(file))
            {
                MessageBox.Show("文件不存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            General.ShellOpen(file);
        }

        private void btnChangess_Click(object sender, EventArgs e)
        {
            SaveFileDialog d = new SaveFileDialog
            {
                Filter = "文本文件|*.txt"
            };
            if (d.ShowDialog() == DialogResult.OK)
            {
                // Only the path is chosen here; nothing is written to the file until a creation
                // run.
                txtLogFile.Text = d.FileName;
            }
        }

        #endregion


        #endregion

        #region designer

        private System.ComponentModel.IContainer components = null;
        private Panel pnlMain;
        private TabControl tabMain;
        private TabPage tabPageCreate;
        private ProgressBar prbValue;
        private Button btnFind;
        private Label lblFileName;
        private TextBox txtFileName;
        private Button btnSrc;
        private TextBox txtDefaultpath;
        private Label lblDefaultPath;
        private Button btnCreating;
        private TabPage tabPageHelp;
        private Label lblHelp3;
        private Label lblHelp2;
        private Label lblHelp1;
        private Label lblHelp5;
        private Label lblHelp4;
        private PictureBox picExample2;
        private PictureBox picExample1;
        private Button btnAbsolutePath;
        private Label lblFileNameTip;
        private Label lblDefaultPathTip;
        private Button btnShow;
        private Label lblLogFileTip;
        private Button btnChangess;
        private TextBox txtLogFile;
        private Label lblLogFile;

        /// <summary>
        /// Disposes the designer container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds one docked panel that holds two tabs, one with the inputs and buttons and one
        /// with help text and two example images loaded from the form's resources. It also wires
        /// every button's Click handler and the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.pnlMain = new Panel();
            this.tabMain = new TabControl();
            this.tabPageCreate = new TabPage();
            this.btnShow = new Button();
            this.lblLogFileTip = new Label();
            this.btnChangess = new Button();
            this.txtLogFile = new TextBox();
            this.lblLogFile = new Label();
            this.lblDefaultPathTip = new Label();
            this.lblFileNameTip = new Label();
            this.btnAbsolutePath = new Button();
            this.prbValue = new ProgressBar();
            this.btnFind = new Button();
            this.lblFileName = new Label();
            this.txtFileName = new TextBox();
            this.btnSrc = new Button();
            this.txtDefaultpath = new TextBox();
            this.lblDefaultPath = new Label();
            this.btnCreating = new Button();
            this.tabPageHelp = new TabPage();
            this.lblHelp5 = new Label();
            this.lblHelp4 = new Label();
            this.picExample2 = new PictureBox();
            this.picExample1 = new PictureBox();
            this.lblHelp3 = new Label();
            this.lblHelp2 = new Label();
            this.lblHelp1 = new Label();
            this.pnlMain.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabPageCreate.SuspendLayout();
            this.tabPageHelp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.picExample2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.picExample1).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.tabMain);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new Padding(9);
            this.pnlMain.Size = new Size(655, 393);
            this.pnlMain.TabIndex = 41;
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabPageCreate);
            this.tabMain.Controls.Add(this.tabPageHelp);
            this.tabMain.Dock = DockStyle.Top;
            this.tabMain.Location = new Point(9, 9);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new Size(637, 372);
            this.tabMain.TabIndex = 4;
            // 
            // tabPageCreate
            // 
            this.tabPageCreate.Controls.Add(this.btnShow);
            this.tabPageCreate.Controls.Add(this.lblLogFileTip);
            this.tabPageCreate.Controls.Add(this.btnChangess);
            this.tabPageCreate.Controls.Add(this.txtLogFile);
            this.tabPageCreate.Controls.Add(this.lblLogFile);
            this.tabPageCreate.Controls.Add(this.lblDefaultPathTip);
            this.tabPageCreate.Controls.Add(this.lblFileNameTip);
            this.tabPageCreate.Controls.Add(this.btnAbsolutePath);
            this.tabPageCreate.Controls.Add(this.prbValue);
            this.tabPageCreate.Controls.Add(this.btnFind);
            this.tabPageCreate.Controls.Add(this.lblFileName);
            this.tabPageCreate.Controls.Add(this.txtFileName);
            this.tabPageCreate.Controls.Add(this.btnSrc);
            this.tabPageCreate.Controls.Add(this.txtDefaultpath);
            this.tabPageCreate.Controls.Add(this.lblDefaultPath);
            this.tabPageCreate.Controls.Add(this.btnCreating);
            this.tabPageCreate.Location = new Point(4, 22);
            this.tabPageCreate.Name = "tabPageCreate";
            this.tabPageCreate.Padding = new Padding(3);
            this.tabPageCreate.Size = new Size(629, 346);
            this.tabPageCreate.TabIndex = 0;
            this.tabPageCreate.Text = "新建文件夹";
            this.tabPageCreate.UseVisualStyleBackColor = true;
            // 
            // btnShow
            // 
            this.btnShow.Location = new Point(500, 282);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new Size(75, 23);
            this.btnShow.TabIndex = 84;
            this.btnShow.Text = "查看日志";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            // 
            // lblLogFileTip
            // 
            this.lblLogFileTip.AutoSize = true;
            this.lblLogFileTip.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblLogFileTip.ForeColor = SystemColors.ControlDarkDark;
            this.lblLogFileTip.Location = new Point(100, 200);
            this.lblLogFileTip.Name = "lblLogFileTip";
            this.lblLogFileTip.Size = new Size(488, 17);
            this.lblLogFileTip.TabIndex = 83;
            this.lblLogFileTip.Text = "每个文件夹的新建结果都记录在日志文件中";
            // 
            // btnChangess
            // 
            this.btnChangess.Location = new Point(500, 173);
            this.btnChangess.Name = "btnChangess";
            this.btnChangess.Size = new Size(75, 23);
            this.btnChangess.TabIndex = 82;
            this.btnChangess.Text = "浏览...";
            this.btnChangess.UseVisualStyleBackColor = true;
            this.btnChangess.Click += new EventHandler(this.btnChangess_Click);
            // 
            // txtLogFile
            // 
            this.txtLogFile.Location = new Point(100, 175);
            this.txtLogFile.Name = "txtLogFile";
            this.txtLogFile.Size = new Size(393, 21);
            this.txtLogFile.TabIndex = 81;
            // 
            // lblLogFile
            // 
            this.lblLogFile.AutoSize = true;
            this.lblLogFile.Location = new Point(44, 178);
            this.lblLogFile.Name = "lblLogFile";
            this.lblLogFile.Size = new Size(53, 12);
            this.lblLogFile.TabIndex = 80;
            this.lblLogFile.Text = "日志文件";
            // 
            // lblDefaultPathTip
            // 
            this.lblDefaultPathTip.AutoSize = true;
            this.lblDefaultPathTip.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblDefaultPathTip.ForeColor = SystemColors.ControlDarkDark;
            this.lblDefaultPathTip.Location = new Point(100, 131);
            this.lblDefaultPathTip.Name = "lblDefaultPathTip";
            this.lblDefaultPathTip.Size = new Size(450, 17);
            this.lblDefaultPathTip.TabIndex = 72;
            this.lblDefaultPathTip.Text = "名称不是完整路径时，在此文件夹中新建；为空则用当前目录";
            // 
            // lblFileNameTip
            // 
            this.lblFileNameTip.AutoSize = true;
            this.lblFileNameTip.ForeColor = SystemColors.ControlDarkDark;
            this.lblFileNameTip.Location = new Point(100, 65);
            this.lblFileNameTip.Name = "lblFileNameTip";
            this.lblFileNameTip.Size = new Size(293, 12);
            this.lblFileNameTip.TabIndex = 45;
            this.lblFileNameTip.Text = "文本文件每行一个名称；Excel 取“name”或“名称”列";
            // 
            // btnAbsolutePath
            // 
            this.btnAbsolutePath.Location = new Point(419, 282);
            this.btnAbsolutePath.Name = "btnAbsolutePath";
            this.btnAbsolutePath.Size = new Size(75, 23);
            this.btnAbsolutePath.TabIndex = 44;
            this.btnAbsolutePath.Text = "生成路径";
            this.btnAbsolutePath.UseVisualStyleBackColor = true;
            this.btnAbsolutePath.Click += new EventHandler(this.btnAbsolutePath_Click);
            // 
            // prbValue
            // 
            this.prbValue.Location = new Point(99, 234);
            this.prbValue.Name = "prbValue";
            this.prbValue.Size = new Size(476, 21);
            this.prbValue.TabIndex = 27;
            // 
            // btnFind
            // 
            this.btnFind.Location = new Point(500, 38);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new Size(75, 23);
            this.btnFind.TabIndex = 26;
            this.btnFind.Text = "浏览...";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new EventHandler(this.btnFind_Click);
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.ForeColor = Color.Black;
            this.lblFileName.Location = new Point(44, 43);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new Size(53, 12);
            this.lblFileName.TabIndex = 25;
            this.lblFileName.Text = "名称文件";
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new Point(100, 40);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new Size(393, 21);
            this.txtFileName.TabIndex = 24;
            // 
            // btnSrc
            // 
            this.btnSrc.Location = new Point(500, 103);
            this.btnSrc.Name = "btnSrc";
            this.btnSrc.Size = new Size(75, 23);
            this.btnSrc.TabIndex = 23;
            this.btnSrc.Text = "浏览...";
            this.btnSrc.UseVisualStyleBackColor = true;
            this.btnSrc.Click += new EventHandler(this.btnSrc_Click);
            // 
            // txtDefaultpath
            // 
            this.txtDefaultpath.Location = new Point(100, 105);
            this.txtDefaultpath.Name = "txtDefaultpath";
            this.txtDefaultpath.Size = new Size(393, 21);
            this.txtDefaultpath.TabIndex = 21;
            // 
            // lblDefaultPath
            // 
            this.lblDefaultPath.AutoSize = true;
            this.lblDefaultPath.ForeColor = Color.Black;
            this.lblDefaultPath.Location = new Point(44, 108);
            this.lblDefaultPath.Name = "lblDefaultPath";
            this.lblDefaultPath.Size = new Size(53, 12);
            this.lblDefaultPath.TabIndex = 22;
            this.lblDefaultPath.Text = "目标位置";
            // 
            // btnCreating
            // 
            this.btnCreating.Location = new Point(338, 282);
            this.btnCreating.Margin = new Padding(3, 4, 3, 4);
            this.btnCreating.Name = "btnCreating";
            this.btnCreating.Size = new Size(75, 23);
            this.btnCreating.TabIndex = 5;
            this.btnCreating.Text = "开始新建";
            this.btnCreating.UseVisualStyleBackColor = false;
            this.btnCreating.Click += new EventHandler(this.btnCreating_Click);
            // 
            // tabPageHelp
            // 
            this.tabPageHelp.Controls.Add(this.lblHelp5);
            this.tabPageHelp.Controls.Add(this.lblHelp4);
            this.tabPageHelp.Controls.Add(this.picExample2);
            this.tabPageHelp.Controls.Add(this.picExample1);
            this.tabPageHelp.Controls.Add(this.lblHelp3);
            this.tabPageHelp.Controls.Add(this.lblHelp2);
            this.tabPageHelp.Controls.Add(this.lblHelp1);
            this.tabPageHelp.Location = new Point(4, 22);
            this.tabPageHelp.Name = "tabPageHelp";
            this.tabPageHelp.Padding = new Padding(3);
            this.tabPageHelp.Size = new Size(629, 346);
            this.tabPageHelp.TabIndex = 1;
            this.tabPageHelp.Text = "说明";
            this.tabPageHelp.UseVisualStyleBackColor = true;
            // 
            // lblHelp5
            // 
            this.lblHelp5.AutoSize = true;
            this.lblHelp5.Font = new Font("", 9F);
            this.lblHelp5.ForeColor = Color.Red;
            this.lblHelp5.Location = new Point(15, 120);
            this.lblHelp5.Name = "lblHelp5";
            this.lblHelp5.Size = new Size(473, 12);
            this.lblHelp5.TabIndex = 11;
            this.lblHelp5.Text = "注意：名称中不能含有 \\ / : * ? \" < > | 等字符。";
            // 
            // lblHelp4
            // 
            this.lblHelp4.AutoSize = true;
            this.lblHelp4.Font = new Font("", 9F);
            this.lblHelp4.ForeColor = Color.Gray;
            this.lblHelp4.Location = new Point(15, 94);
            this.lblHelp4.Name = "lblHelp4";
            this.lblHelp4.Size = new Size(347, 12);
            this.lblHelp4.TabIndex = 10;
            this.lblHelp4.Text = "4. “生成路径”把每个名称写成 echo %%cd%%\\名称 命令（批处理），保存为文本文件。";
            // 
            // picExample2
            // 
            this.picExample2.Image = (Image)resources.GetObject("picExample2.Image");
            this.picExample2.Location = new Point(172, 220);
            this.picExample2.Name = "picExample2";
            this.picExample2.Size = new Size(448, 53);
            this.picExample2.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picExample2.TabIndex = 9;
            this.picExample2.TabStop = false;
            // 
            // picExample1
            // 
            this.picExample1.Image = (Image)resources.GetObject("picExample1.Image");
            this.picExample1.Location = new Point(15, 149);
            this.picExample1.Name = "picExample1";
            this.picExample1.Size = new Size(461, 186);
            this.picExample1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picExample1.TabIndex = 8;
            this.picExample1.TabStop = false;
            // 
            // lblHelp3
            // 
            this.lblHelp3.AutoSize = true;
            this.lblHelp3.Font = new Font("", 9F);
            this.lblHelp3.ForeColor = Color.Gray;
            this.lblHelp3.Location = new Point(15, 68);
            this.lblHelp3.Name = "lblHelp3";
            this.lblHelp3.Size = new Size(377, 12);
            this.lblHelp3.TabIndex = 7;
            this.lblHelp3.Text = "3. 名称可以是完整路径，也可以含有多级文件夹，如 甲\\乙。";
            // 
            // lblHelp2
            // 
            this.lblHelp2.AutoSize = true;
            this.lblHelp2.Font = new Font("", 9F);
            this.lblHelp2.ForeColor = Color.Gray;
            this.lblHelp2.Location = new Point(15, 42);
            this.lblHelp2.Name = "lblHelp2";
            this.lblHelp2.Size = new Size(311, 12);
            this.lblHelp2.TabIndex = 6;
            this.lblHelp2.Text = "2. Excel 文件第一行为标题，取标题为“name”或“名称”的列（否则第一列）。";
            // 
            // lblHelp1
            // 
            this.lblHelp1.AutoSize = true;
            this.lblHelp1.Font = new Font("", 9F);
            this.lblHelp1.ForeColor = Color.Gray;
            this.lblHelp1.Location = new Point(15, 16);
            this.lblHelp1.Name = "lblHelp1";
            this.lblHelp1.Size = new Size(359, 12);
            this.lblHelp1.TabIndex = 4;
            this.lblHelp1.Text = "1. 文本文件（UTF-8）每行一个文件夹名称，空行将被忽略。";
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(655, 393);
            this.Controls.Add(this.pnlMain);
            this.Font = new Font("", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMain";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "批量新建文件夹";
            this.Load += new EventHandler(this.FrmMain_Load);
            this.pnlMain.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.tabPageCreate.ResumeLayout(false);
            this.tabPageCreate.PerformLayout();
            this.tabPageHelp.ResumeLayout(false);
            this.tabPageHelp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.picExample2).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.picExample1).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
