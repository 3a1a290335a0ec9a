/*
 * Window that reorders the files and/or folders under a chosen directory by stamping them, in
 * shuffled order, with ascending timestamps, so that sorting by date in a file browser gives a
 * random order. On Load the form fills its controls from ConfigInfo.Get. The start button reads
 * the controls into a new ConfigInfo, saves it, and hands it to a background thread. That thread
 * lists the items, shuffles them with General.RandomArray, and writes each item's last-write or
 * creation time, updating the progress bar through Invoke. Closing the form aborts a running
 * thread and waits for it.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Spirit.Utils.Common;
using Spirit.Utils.DragDrop;

namespace Spirit.Tools.RandomSort
{
    public class FrmMain : Form
    {
        /// <summary>
        /// Worker started by the start button; FrmMain_FormClosing checks it and aborts it if it is
        /// still running.
        /// </summary>
        private Thread _thread;
        private IContainer components;
        private Label label1;
        private TextBox txtPath;
        private CheckBox chk子目录;
        private CheckBox chk文件;
        private CheckBox chk目录;
        private Label label2;
        private RadioButton rdo修改;
        private Label label4;
        private RadioButton rdo创建;
        private Button btn浏览;
        private ProgressBar bar;
        private Button btn开始;
        private PictureBox pictureBox1;
        private Label label5;
        private Label label6;
        private PictureBox pictureBox2;

        #region 必要构造

        public FrmMain()
        {
            InitializeComponent();
        }

        #endregion 必要构造

        #region 窗体自我关闭时(Dispose)

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion 窗体自我关闭时(Dispose)

        #region Event

        #region Form 事件

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            new TextBoxDragDrop(txtPath, false, null);

            ConfigInfo config = new ConfigInfo().Get<ConfigInfo>();

            txtPath.Text            = config.Path;
            chk子目录.Checked          = config.AllDirectories;
            chk文件.Checked          = config.RandomFiles;
            chk目录.Checked          = config.RandomFolders;
            rdo创建.Checked          = config.CreationTime;
            rdo修改.Checked          = config.LastWriteTime;
            // These handlers are attached at load rather than in InitializeComponent. KeyPreview
            // lets the form receive Esc before the focused control does, and AcceptButton makes
            // Enter start a run.
            FormClosing         += new FormClosingEventHandler(FrmMain_FormClosing);
            AcceptButton         = btn开始;
            KeyPreview           = true;
            this.KeyDown        += new System.Windows.Forms.KeyEventHandler(FrmMain_KeyDown);
        }

        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // There is nothing to stop when no run was started or the last run has already ended.
            if (_thread == null || !_thread.IsAlive) return;

            // Abort raises ThreadAbortException in StartThread, which catches it silently. Join
            // then holds the closing until the worker has ended.
            _thread.Abort();
            _thread.Join();
        }

        /// <summary>
        /// Esc 事件
        /// </summary>
        private void FrmMain_KeyDown(object sender, KeyEventArgs e)
        {
            //判断是否按下Esc键 
            if (e.KeyCode == Keys.Escape) DialogResult = DialogResult.Cancel;
        }

        #endregion Form 事件

        #region 工作地址(btn浏览)

        /// <summary>
        /// 按钮单击事件
        /// </summary>
        private void btn浏览_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();

            string path = txtPath.Text.Trim();

            // The dialog opens at the typed path only when that path names an existing directory.
            if (System.IO.Directory.Exists(path))
            {
                dlg.SelectedPath = path;
            }

            // Cancelling the dialog leaves the path box unchanged.
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            txtPath.Text = dlg.SelectedPath;
        }

        #endregion 工作地址(btn浏览)

        #region 执行(btn开始)

        /// <summary>
        /// 按钮单击事件
        /// </summary>
        private void btn开始_Click(object sender, EventArgs e)
        {
            try
            {
                // GetConfigInfo throws before Save on invalid input, so bad settings are not saved
                // and no thread starts; its message is shown as a warning.
                ConfigInfo config = GetConfigInfo();
                config.Save();

                _thread = new Thread(StartThread);
                // The settings travel as the thread's start state and are cast back in
                // StartThread.
                _thread.Start(config);
            }
            catch (Exception ex)
            {
                MsgBoxs.ShowWarning(ex.Message);
            }
        }

        /// <summary>
        /// 获取参数信息
        /// </summary>
        private ConfigInfo GetConfigInfo()
        {
            // Each failed check throws an Exception whose message is meant for the user. The path
            // must be an existing directory, and at least one of files or folders must be
            // selected.
            ConfigInfo config = new ConfigInfo
            {
                Path = txtPath.Text.Trim()
            };

            if (!System.IO.Directory.Exists(config.Path))
            {
                throw new Exception("工作地址设置尚未正确指定有效目录名；请通过更改相关设置中的文本框或点击“浏览”按钮来进行更改");
            }

            config.AllDirectories = chk子目录.Checked;
            config.RandomFiles = chk文件.Checked;
            config.RandomFolders = chk目录.Checked;
            if (config.RandomFiles == false && config.RandomFolders == false)
            {
                throw new Exception("请选择要随机化的项(文件和/或目录)");
            }

            // Both radio states are stored. StartThread checks LastWriteTime first, so it wins if
            // both are ever true.
            config.LastWriteTime = rdo修改.Checked;
            config.CreationTime = rdo创建.Checked;

            return config;
        }

        private void StartThread(object state)
        {
            ConfigInfo config = (ConfigInfo)state;
            try
            {
                // The first item gets the current time and each later item one minute more. For
                // example, 3 files at 10:00 get 10:00, 10:01 and 10:02 in shuffled order, and the
                // folders continue from 10:03.
                DateTime dateTime = DateTime.Now;
                int count = 0;

                SearchOption search = config.AllDirectories ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;

                if (config.RandomFiles)
                {
                    // The "*" pattern lists every file. With AllDirectories, files in nested
                    // folders are included too.
                    string[] files = Directory.GetFiles(config.Path, "*", search);
                    General.RandomArray(ref files);

                    // Controls belong to the UI thread, so bar updates go through Invoke. Value is
                    // reset before the range changes, which clears what a previous run left.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        this.bar.Value = 0;
                        this.bar.Minimum = 0;
                        this.bar.Maximum = files.Length;
                    }));

                    foreach (var file in files)
                    {
                        // The bar is stepped before the item is stamped, so it reaches Maximum as
                        // the last item begins.
                        this.Invoke(new MethodInvoker(() => { this.bar.Value++; }));
                        count++;

                        // With neither flag set, no timestamp is written, but the time still
                        // advances.
                        if (config.LastWriteTime)
                        {
                            System.IO.File.SetLastWriteTime(file, dateTime);
                        }
                        else if (config.CreationTime)
                        {
                            System.IO.File.SetCreationTime(file, dateTime);
                        }

                        dateTime = dateTime.AddMinutes(1);
                    }
                }

                if (config.RandomFolders)
                {
                    // Folders are listed and shuffled separately from files, so every folder gets
                    // a later time than every file.
                    string[] folders = Directory.GetDirectories(config.Path, "*", search);
                    General.RandomArray(ref folders);

                    this.Invoke(new MethodInvoker(() =>
                    {
                        this.bar.Value = 0;
                        this.bar.Minimum = 0;
                        this.bar.Maximum = folders.Length;
                    }));

                    foreach (var folder in folders)
                    {
                        this.Invoke(new MethodInvoker(() => { this.bar.Value++; }));
                        count++;

                        if (config.LastWriteTime)
                        {
                            System.IO.Directory.SetLastWriteTime(folder, dateTime);
                        }
                        else if (config.CreationTime)
                        {
                            System.IO.Directory.SetCreationTime(folder, dateTime);
                        }

                        dateTime = dateTime.AddMinutes(1);
                    }
                }

                // The closing hint names the date column that matches the attribute written:
                // creation date when CreationTime is set, modification date otherwise.
                if (config.CreationTime)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        MsgBoxs.ShowInfo("请在资源管理器中进行排序，务必使用“创建日期”排序；同时特别注意：扩展名也排序的选项，应当消除勾选标记");
                    }));
                }
                else
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        MsgBoxs.ShowInfo("请在资源管理器中进行排序，务必使用“修改日期”排序；同时特别注意：扩展名也排序的选项，应当消除勾选标记");
                    }));
                }
            }
            catch (ThreadAbortException) { }
            catch (Exception ex)
            {
                // Any other exception ends the whole run at the failing item, and the message is
                // shown on the UI thread. Items already stamped keep their new times.
                this.Invoke(new MethodInvoker(() =>
                {
                    MsgBoxs.ShowWarning(ex.Message);
                }));
            }
        }

        #endregion 执行(btn开始)

        #endregion Event

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));

            this.label1 = new System.Windows.Forms.Label();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.chk子目录 = new System.Windows.Forms.CheckBox();
            this.chk文件 = new System.Windows.Forms.CheckBox();
            this.chk目录 = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.rdo修改 = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.rdo创建 = new System.Windows.Forms.RadioButton();
            this.btn浏览 = new System.Windows.Forms.Button();
            this.bar = new System.Windows.Forms.ProgressBar();
            this.btn开始 = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();

            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();

            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "工作地址:";
            //
            // txtPath
            //
            this.txtPath.Location = new System.Drawing.Point(77, 37);
            this.txtPath.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(614, 23);
            this.txtPath.TabIndex = 0;
            //
            // chk子目录
            //
            this.chk子目录.AutoSize = true;
            this.chk子目录.Location = new System.Drawing.Point(77, 64);
            this.chk子目录.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chk子目录.Name = "chk子目录";
            this.chk子目录.Size = new System.Drawing.Size(147, 21);
            this.chk子目录.TabIndex = 2;
            this.chk子目录.Text = "包含指定目录的所有子目录";
            this.chk子目录.UseVisualStyleBackColor = true;
            //
            // chk文件
            //
            this.chk文件.AutoSize = true;
            this.chk文件.Location = new System.Drawing.Point(77, 91);
            this.chk文件.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chk文件.Name = "chk文件";
            this.chk文件.Size = new System.Drawing.Size(51, 21);
            this.chk文件.TabIndex = 3;
            this.chk文件.Text = "文件";
            this.chk文件.UseVisualStyleBackColor = true;
            //
            // chk目录
            //
            this.chk目录.AutoSize = true;
            this.chk目录.Location = new System.Drawing.Point(163, 91);
            this.chk目录.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chk目录.Name = "chk目录";
            this.chk目录.Size = new System.Drawing.Size(63, 21);
            this.chk目录.TabIndex = 4;
            this.chk目录.Text = "目录";
            this.chk目录.UseVisualStyleBackColor = true;
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 93);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 17);
            this.label2.TabIndex = 5;
            this.label2.Text = "随机项:";
            //
            // rdo修改
            //
            this.rdo修改.AutoSize = true;
            this.rdo修改.Checked = true;
            this.rdo修改.Location = new System.Drawing.Point(77, 117);
            this.rdo修改.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdo修改.Name = "rdo修改";
            this.rdo修改.Size = new System.Drawing.Size(74, 21);
            this.rdo修改.TabIndex = 5;
            this.rdo修改.TabStop = true;
            this.rdo修改.Text = "上次修改";
            this.rdo修改.UseVisualStyleBackColor = true;
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 119);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 17);
            this.label4.TabIndex = 7;
            this.label4.Text = "随机属性:";
            //
            // rdo创建
            //
            this.rdo创建.AutoSize = true;
            this.rdo创建.Location = new System.Drawing.Point(163, 117);
            this.rdo创建.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdo创建.Name = "rdo创建";
            this.rdo创建.Size = new System.Drawing.Size(74, 21);
            this.rdo创建.TabIndex = 6;
            this.rdo创建.TabStop = true;
            this.rdo创建.Text = "创建时间";
            this.rdo创建.UseVisualStyleBackColor = true;
            //
            // btn浏览
            //
            this.btn浏览.Location = new System.Drawing.Point(697, 36);
            this.btn浏览.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn浏览.Name = "btn浏览";
            this.btn浏览.Size = new System.Drawing.Size(80, 25);
            this.btn浏览.TabIndex = 1;
            this.btn浏览.Text = "浏览...";
            this.btn浏览.UseVisualStyleBackColor = true;
            this.btn浏览.Click += new System.EventHandler(this.btn浏览_Click);
            //
            // bar
            //
            this.bar.Location = new System.Drawing.Point(76, 146);
            this.bar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bar.Name = "bar";
            this.bar.Size = new System.Drawing.Size(615, 20);
            this.bar.TabIndex = 10;
            //
            // btn开始
            //
            this.btn开始.Location = new System.Drawing.Point(697, 143);
            this.btn开始.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn开始.Name = "btn开始";
            this.btn开始.Size = new System.Drawing.Size(80, 25);
            this.btn开始.TabIndex = 7;
            this.btn开始.Text = "开 始";
            this.btn开始.UseVisualStyleBackColor = true;
            this.btn开始.Click += new System.EventHandler(this.btn开始_Click);
            //
            // pictureBox1
            //
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(12, 201);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(765, 289);
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 179);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(692, 17);
            this.label5.TabIndex = 13;
            this.label5.Text = "请在资源管理器中进行排序，务必使用“(上次)修改日期”排序；同时特别注意：扩展名也排序的选项，应当消除勾选标记。\r\n\r\nFile_Renamer 2024 工具 - 文件(名)精灵 & 相片精灵§ - ｜ 免费版 v7.7.7 版本 C# by：示例作者";
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(77, 14);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(512, 17);
            this.label6.TabIndex = 14;
            this.label6.Text = "公布文件的最后写入时间或创建时间率(上次)修改日期、创建日期的随机，以打乱排序结果";
            //
            // pictureBox2
            //
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(603, 222);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(174, 267);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 15;
            this.pictureBox2.TabStop = false;
            //
            // FrmMain
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(789, 504);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btn开始);
            this.Controls.Add(this.bar);
            this.Controls.Add(this.btn浏览);
            this.Controls.Add(this.rdo创建);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.rdo修改);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chk目录);
            this.Controls.Add(this.chk文件);
            this.Controls.Add(this.chk子目录);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMain";
            this.Padding = new System.Windows.Forms.Padding(12, 14, 12, 14);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "随机排序 &精灵";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Windows 窗体设计器生成的代码
    }
}
