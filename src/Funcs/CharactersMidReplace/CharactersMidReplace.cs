/*
 * Rewrites the text between a configured start string and end string in each name of a rename
 * table. Lord.Execute loads a ConfigInfo, lets the user edit it in FrmCfg, saves it, then shows
 * FrmRun modally. FrmRun's Load handler starts a worker thread that copies the table into
 * NewDataTable and rewrites the name column only in that copy. The worker reports back through the
 * form's DialogResult, and Execute swaps in NewDataTable only when that result is OK.
 */
namespace Spirit.Funcs.CharactersMidReplace
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;

    using Spirit.Utils.Common;

    /// <summary>
    /// Modal progress form whose lifetime is one run: it starts the worker on load, closes when the
    /// worker sets DialogResult, and aborts the worker if it is closed early.
    /// </summary>
    public class FrmRun : Form
    {
        private Thread thread;
        private DataTable dataTable;
        private ConfigInfo configInfo;

        private IContainer _components;

        /// <summary>
        /// 执行结果
        /// </summary>
        public DataTable NewDataTable { get; set; }

        public FrmRun(DataTable dataTable, ConfigInfo configInfo)
        {
            this.configInfo = configInfo;
            this.dataTable = dataTable;

            this.InitializeComponent();
        }

        /// <summary>
        /// Runs on the worker thread, so every UI change goes through Invoke or BeginInvoke instead
        /// of touching the form directly.
        /// </summary>
        private void DoSth()
        {
            DialogResult dialogResult = DialogResult.OK;
            try
            {
                Invoke((MethodInvoker)delegate { this.Cursor = Cursors.WaitCursor; });
                // 暂存
                this.NewDataTable = this.dataTable.Clone();
                // Clone copies only the schema, so rows are imported one by one; later edits touch
                // only the copy, and a cancelled run leaves the caller's table as it was.
                foreach (DataRow item in this.dataTable.Rows)
                {
                    this.NewDataTable.ImportRow(item);
                }

                // 要排除的名称，防止重复
                var exclusiveNames = new List<string>();
                foreach (DataRow item in this.NewDataTable.Rows)
                {
                    var fileName = (string)item[General.NewFileName];
                    exclusiveNames.Add(fileName.Trim().ToLower());
                }

                var columnName = General.GetColumnName(this.dataTable);

                // 需要查询的条件
                var queryPattern = GetPattern(this.configInfo);
                var queryRegex = new Regex(queryPattern);
                // 正式开始
                foreach (DataRow item in this.NewDataTable.Rows)
                {
                    var fileName = (string)item[columnName];
                    var fileOrDirName = fileName;
                    var ext = "";

                    // For files only the part before the extension is matched, so StartStr and
                    // EndStr can never reach into the extension, which is appended back unchanged.
                    if (RenameHelper.GetRenameType(this.dataTable) == Spirit.Model.RenameType.File)
                    {
                        // 替换对象A
                        // 文件
                        fileOrDirName = Path.GetFileNameWithoutExtension(fileName);
                        ext = Path.GetExtension(fileName);
                    }

                    // ↓↓↓↓↓匹配Start、End
                    var queryMatch = queryRegex.Match(fileOrDirName);
                    // With StartStr "ab", EndStr "cd" and ReplacePattern "<&>", the name "xabKcdy"
                    // captures "K" and gives the replacement "<K>". The whole match "abKcd", both
                    // delimiters included, is then replaced, giving "x<K>y". Every "&" takes the
                    // captured text, and "$" is doubled so it stays literal in Regex.Replace. A
                    // name with no match is only passed through General.Trim.
                    if(queryMatch.Success)
                    {
                        // 匹配成功的“替换内容”
                        var queryMatchValue = queryMatch.Groups["ReplaceContent"].Value;
                        // 获取“替换模式”
                        var replacement = this.configInfo.ReplacePattern.Replace("&", queryMatchValue);
                        // 替换(替换匹配到的"替换内容")
                        fileOrDirName = Regex.Replace(fileOrDirName, queryPattern, replacement.Replace("$", "$$"));
                    }
                    // ↑↑↑↑↑匹配Start、End

                    // 重命名
                    item[columnName] = General.Trim(fileOrDirName + ext);
                }
            }
            catch(ThreadAbortException)
            {
            }
            catch(Exception ex)
            {
                // An error leaves DialogResult.Cancel, so Execute discards NewDataTable.
                Invoke((MethodInvoker)delegate { MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning); });
                dialogResult = DialogResult.Cancel;
            }
            finally
            {
                BeginInvoke((MethodInvoker)delegate { this.Cursor = Cursors.Default; });
            }
            // Setting DialogResult on the UI thread closes the modal form and becomes the value
            // returned by ShowDialog in Execute.
            BeginInvoke((MethodInvoker)delegate { this.DialogResult = dialogResult; });
        }

        /// <summary>
        /// 获取匹配正则
        /// </summary>
        private static string GetPattern(ConfigInfo cfg)
        {
            // Both ends are escaped so they match literally. The greedy .* makes the capture run
            // from the first StartStr to the last EndStr after it on the name.
            return string.Format(@"{0}(?<ReplaceContent>.*){1}", Regex.Escape(cfg.StartStr), Regex.Escape(cfg.EndStr));
        }

        private void FrmRun_Load(object sender, EventArgs e)
        {
            this.FormClosing += this.FrmRun_FormClosing;
            this.thread = new Thread(new ThreadStart(DoSth));
            // Starting the thread through BeginInvoke queues the start until the Load handler has
            // returned.
            BeginInvoke((MethodInvoker)delegate { this.thread.Start(); });
        }

        private void FrmRun_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.thread == null)
                return;
            // The current-thread check stops a thread from aborting and joining itself; Join
            // blocks the closing until the worker has ended.
            if (this.thread.IsAlive && this.thread != Thread.CurrentThread)
            {
                this.thread.Abort();
                this.thread.Join();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _components != null)
            {
                _components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.progressBar1 = new ProgressBar();
            this.SuspendLayout();
            this.progressBar1.Location = new Point(28, 36);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(382, 23);
            this.progressBar1.TabIndex = 0;
            this.AutoScaleDimensions = new SizeF(7f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(442, 105);
            this.Controls.Add(this.progressBar1);
            this.Font = new Font("微软雅黑", 10f);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRun";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "";
            this.Load += this.FrmRun_Load;
            this.ResumeLayout(false);
        }

        private ProgressBar progressBar1;
    }

    public class Lord : FuncsLord
    {
        public Lord()
        {
            ButtonText = MenuItemText = ImageKey = "中间替换";
            ShortCut = "Shift + J";
            IsTool = false;
            this.RenameModel = RenameModel.Both;
        }

        /// <summary>
        /// Returns early, leaving dataTable as it is, if the list is empty or either dialog is not
        /// confirmed. The settings are saved as soon as FrmCfg returns OK, even if the run later
        /// fails.
        /// </summary>
        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            if (General.IsEmptyListView(listView))
                return;

            // 获取配置信息
            ConfigInfo cfg = CfgsHelper.Get<ConfigInfo>(new ConfigInfo(), null);
            // 显示参数设置界面
            using var frmCfg = new FrmCfg(cfg);
            if (frmCfg.ShowDialog() != DialogResult.OK)
                return;
            // 更新界面参数
            cfg = frmCfg.Config;
            // 保存新配置
            CfgsHelper.Save(cfg, null);

            // 执行，显示执行进度
            using var frmRun = new FrmRun(dataTable, cfg);
            if (frmRun.ShowDialog() != DialogResult.OK)
                return;

            // 用新的DataTable，刷新到ListView上
            dataTable = frmRun.NewDataTable;
        }
    }

    public class ConfigInfo
    {
        public string StartStr { get; set; }
        public string EndStr { get; set; }
        public string ReplacePattern { get; set; }

        /// <summary>
        /// Strings start empty rather than null, since GetPattern escapes StartStr and EndStr and
        /// DoSth uses ReplacePattern directly.
        /// </summary>
        public ConfigInfo()
        {
            this.StartStr = "";
            this.EndStr = "";
            this.ReplacePattern = "";
        }
    }
}
