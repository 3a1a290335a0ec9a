/*
 * Modal progress window that reads the chosen text file on a worker thread and feeds its non-blank
 * lines to NamesImportingHelper.Import. Load starts the thread. The worker copies the incoming
 * table into NewDataTable, decodes the file with the configured encoding and collects the trimmed
 * non-empty lines. It then marshals the import onto the UI thread with Invoke. At the end it posts
 * a DialogResult, which closes the form: OK on success or abort, Cancel after any other exception.
 * Closing the window early aborts the worker and joins it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Threading;

namespace Spirit.Tools.NamesImporting.FromText.Files
{
    /// <summary>
    /// 运行窗口。
    /// </summary>
    public class FrmRun : Form
    {

        // 线程。
        private Thread mThread;

        // 数据源。
        private DataTable mDataTable;

        // 配置信息。
        private ConfigInfo mConfig;

        // 数据源（导入的）。
        private DataTable mDataTableImported;

        // 组件容器。
        private System.ComponentModel.IContainer components = null;

        // 进度条。
        private ProgressBar pBar_进度;

        /// <summary>
        /// 获取数据源（导入的）。
        /// </summary>
        public DataTable NewDataTable
        {
            get { return mDataTableImported; }
            set { mDataTableImported = value; }
        }

        /// <summary>
        /// 初始化 FrmRun 类的新实例。
        /// </summary>
        /// <param name="dataTable">数据源。</param>
        /// <param name="configInfo">配置信息。</param>
        public FrmRun(DataTable dataTable, ConfigInfo configInfo)
        {
            InitializeComponent();

            // 设置配置信息。
            this.mConfig = configInfo;

            // 获取数据源。
            this.mDataTable = dataTable;
        }

        /// <summary>
        /// 线程方法。
        /// </summary>
        private void ThreadMethod()
        {
            // Starts as OK and changes only in the general exception handler, so a
            // ThreadAbortException leaves the result at OK.
            System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.DialogResult.OK;
            try
            {
                //========== 准备数据 ==========

                // 设置鼠标状态。
                Invoke((MethodInvoker)delegate { this.Cursor = Cursors.WaitCursor; });

                // 创建副本。
                this.NewDataTable = this.mDataTable.Clone();

                // 复制数据源内容。
                foreach (DataRow r in this.mDataTable.Rows)
                {
                    // Clone copies only the schema; ImportRow then copies each row's values into
                    // NewDataTable.
                    this.NewDataTable.ImportRow(r);
                }

                // UTF-8 is used unless a flag says otherwise; GB2312 is checked before GBK, so it
                // wins if both are set.
                System.Text.Encoding encoding = System.Text.Encoding.UTF8;
                if (this.mConfig.GB2312)
                {
                    encoding = System.Text.Encoding.GetEncoding("gb2312");
                }
                else if (this.mConfig.GBK)
                {
                    encoding = System.Text.Encoding.GetEncoding("gbk");
                }
                // The whole file is read into memory at once; a read or decoding failure goes to
                // the general catch below.
                string[] fileLines = System.IO.File.ReadAllLines(this.mConfig.FileName, encoding);
                List<string> names = new List<string>();
                foreach (string line in fileLines)
                {
                    // Each line is trimmed, e.g. "  report  " becomes "report", and lines that are
                    // empty or only whitespace are skipped.
                    string name = line.Trim();
                    if (name == "")
                    {
                        continue;
                    }
                    // Names keep the file's line order; Invoke runs the import on the UI thread
                    // and blocks the worker until it finishes.
                    names.Add(name);
                }

                //========== 导入名称 ==========

                Invoke((MethodInvoker)delegate { NamesImportingHelper.Import(names, ref this.mDataTable); });
            }
            catch (System.Threading.ThreadAbortException)
            {
            }
            catch (Exception e)
            {
                // The message box is shown on the UI thread, and the worker waits until it is
                // dismissed.
                Invoke((MethodInvoker)delegate { MessageBox.Show(e.Message, "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning); });
                dialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            finally
            {
                // 设置鼠标状态。
                BeginInvoke((MethodInvoker)delegate { this.Cursor = Cursors.Default; });
            }
            // 设置对话框结果。
            BeginInvoke((MethodInvoker)delegate { this.DialogResult = dialogResult; });
        }

        /// <summary>
        /// 窗口被加载。
        /// </summary>
        /// <param name="sender">事件源。</param>
        /// <param name="e">事件参数。</param>
        private void FrmRun_Load(object sender, EventArgs e)
        {
            // 添加窗口关闭事件监听器。
            this.FormClosing += new FormClosingEventHandler(FrmRun_FormClosing);

            // 创建线程对象。
            this.mThread = new Thread(new ThreadStart(ThreadMethod));
            // Starting the thread through BeginInvoke queues it behind the Load handler, so the
            // worker begins only after the form has finished loading.
            BeginInvoke((MethodInvoker)delegate { this.mThread.Start(); });
        }

        /// <summary>
        /// 窗口正在关闭。
        /// </summary>
        /// <param name="sender">事件源。</param>
        /// <param name="e">事件参数。</param>
        private void FrmRun_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 判断线程状态。
            if (this.mThread != null && this.mThread.IsAlive && this.mThread != Thread.CurrentThread)
            {
                // 中止线程。
                this.mThread.Abort();
                // The check skips the worker's own thread; Join waits until the aborted worker has
                // ended before the form finishes closing.
                this.mThread.Join();
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">是否释放托管资源。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer component container when disposing managed resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化界面控件。
        /// </summary>
        private void InitializeComponent()
        {
            this.pBar_进度 = new ProgressBar();
            this.SuspendLayout();
            // 
            // pBar_进度
            // 
            this.pBar_进度.Location = new Point(28, 36);
            this.pBar_进度.Name = "pBar_进度";
            this.pBar_进度.Size = new Size(382, 23);
            this.pBar_进度.TabIndex = 0;
            // 
            // FrmRun
            // 
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(442, 105);
            this.Controls.Add(this.pBar_进度);
            this.Font = new Font("微软雅黑", 10F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRun";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "";
            this.Load += new EventHandler(this.FrmRun_Load);
            this.ResumeLayout(false);
        }
    }
}
