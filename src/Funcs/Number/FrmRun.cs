/*
 * Numbers the names in a table for a batch rename, off the UI thread, while a fixed dialog shows a
 * progress bar. The constructor stores the source table and the ConfigInfo; Load starts a worker
 * thread running run, which copies the table into NewDataTable and rewrites one name column
 * according to Style. When the worker finishes it sets DialogResult to OK, or to Cancel after
 * showing an error. Closing the form while the worker is still alive aborts it and waits for it to
 * end.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Spirit.Funcs.Number
{
    /// <summary>
    /// 批量重命名对话框
    /// </summary>
    public class FrmRun : Form
    {
        #region 变量

        /// <summary>
        /// Worker that runs run; FrmRun_FormClosing reads it to decide whether to abort.
        /// </summary>
        private Thread thread;
        /// <summary>
        /// Source table; run only reads it, so the caller's rows keep their old names.
        /// </summary>
        private System.Data.DataTable oldDT;
        private ConfigInfo configInfo;
        private System.ComponentModel.IContainer components = null;
        private ProgressBar progressBar1;

        #endregion 变量

        #region 属性

        /// <summary>
        /// 序号列和新文件名列组合的 DataTable
        /// </summary>
        public System.Data.DataTable NewDataTable { get; set; }

        #endregion 属性

        #region 构造

        /// <summary>
        /// 初始化 FrmRun 类的新实例
        /// </summary>
        public FrmRun(System.Data.DataTable dataTable, ConfigInfo configInfo)
        {
            this.configInfo = configInfo;
            this.oldDT = dataTable;
            InitializeComponent();
        }

        #endregion 构造

        #region 方法

        /// <summary>
        /// Runs on the worker thread, so every UI access goes through Invoke or BeginInvoke. Each
        /// row gets the current number i, which starts at Start and moves by Increment: Start=10
        /// and Increment=-2 give 10, 8, 6 over three rows.
        /// </summary>
        private void run()
        {
            // Stays OK unless an exception other than a thread abort is caught.
            DialogResult dialogResult = DialogResult.OK;
            try
            {
                Invoke((MethodInvoker)delegate { Cursor = Cursors.WaitCursor; });
                // Clone copies only the schema; the loop then imports every row, so NewDataTable
                // holds a separate copy of the data.
                NewDataTable = oldDT.Clone();
                foreach (System.Data.DataRow dr in oldDT.Rows)
                {
                    NewDataTable.ImportRow(dr);
                }

                string col = Utils.Common.General.GetColumnName(oldDT);
                // If Start is null, Value throws here, in the outer try; the outer catch then
                // shows the message and the result becomes Cancel.
                int i = configInfo.Start.Value;
                
                try
                {
                    // Each Style branch walks all rows in order. Only the way the number is
                    // combined with the name differs.
                    if (configInfo.Style == NumStyle.NumAndOldName)
                    {
                        foreach (System.Data.DataRow dr in NewDataTable.Rows)
                        {
                            string old = (string)dr[col];
                            // Number text for this row, built by FormatIndex from i, Bits and
                            // Addition.
                            string n = Utils.Common.General.FormatIndex(i, configInfo.Bits, configInfo.Addition);
                            // The type is taken from oldDT, so it is the same for every row. For
                            // files the extension is kept after the number, and for other types
                            // the whole old name is used.
                            if (Utils.Common.RenameHelper.GetRenameType(oldDT) == Model.RenameType.File)
                            {
                                string name = System.IO.Path.GetFileNameWithoutExtension(old);
                                string ext = System.IO.Path.GetExtension(old);
                                // For "a.txt" with number text n, the row becomes "n" + "a" +
                                // ".txt".
                                dr[col] = Utils.Common.General.Trim(n + name + ext);
                            }
                            else
                            {
                                dr[col] = Utils.Common.General.Trim(n + old);
                            }
                            // If Increment is null, Value throws inside the inner try, and that
                            // error also turns the result into Cancel.
                            i += configInfo.Increment.Value;
                        }
                    }
                    else if (configInfo.Style == NumStyle.OldNameAndNum)
                    {
                        foreach (System.Data.DataRow dr in NewDataTable.Rows)
                        {
                            string old = (string)dr[col];
                            string n = Utils.Common.General.FormatIndex(i, configInfo.Bits, configInfo.Addition);
                            if (Utils.Common.RenameHelper.GetRenameType(oldDT) == Model.RenameType.File)
                            {
                                string name = System.IO.Path.GetFileNameWithoutExtension(old);
                                string ext = System.IO.Path.GetExtension(old);
                                dr[col] = Utils.Common.General.Trim(name + n + ext);
                            }
                            else
                            {
                                dr[col] = Utils.Common.General.Trim(old + n);
                            }
                            i += configInfo.Increment.Value;
                        }
                    }
                    else if (configInfo.Style == NumStyle.NewNameAndNum)
                    {
                        foreach (System.Data.DataRow dr in NewDataTable.Rows)
                        {
                            string n = Utils.Common.General.FormatIndex(i, configInfo.Bits, configInfo.Addition);
                            string old = (string)dr[col];
                            if (Utils.Common.RenameHelper.GetRenameType(oldDT) == Model.RenameType.File)
                            {
                                // The old name is dropped; only its extension survives after
                                // NewNamePrefix and the number.
                                string ext = System.IO.Path.GetExtension(old);
                                dr[col] = Utils.Common.General.Trim(configInfo.NewNamePrefix + n + ext);
                            }
                            else
                            {
                                dr[col] = Utils.Common.General.Trim(configInfo.NewNamePrefix + n);
                            }
                            i += configInfo.Increment.Value;
                        }
                    }
                    else if (configInfo.Style == NumStyle.NumAndNewName)
                    {
                        foreach (System.Data.DataRow dr in NewDataTable.Rows)
                        {
                            string n = Utils.Common.General.FormatIndex(i, configInfo.Bits, configInfo.Addition);
                            string old = (string)dr[col];
                            if (Utils.Common.RenameHelper.GetRenameType(oldDT) == Model.RenameType.File)
                            {
                                string ext = System.IO.Path.GetExtension(old);
                                // Here the number comes first, followed by NewNameSuffix.
                                dr[col] = Utils.Common.General.Trim(n + configInfo.NewNameSuffix + ext);
                            }
                            else
                            {
                                dr[col] = Utils.Common.General.Trim(n + configInfo.NewNameSuffix);
                            }
                            i += configInfo.Increment.Value;
                        }
                    }
                    else if (configInfo.Style == NumStyle.Custom)
                    {
                        foreach (System.Data.DataRow dr in NewDataTable.Rows)
                        {
                            string n = Utils.Common.General.FormatIndex(i, configInfo.Bits, configInfo.Addition);
                            string old = (string)dr[col];
                            if (Utils.Common.RenameHelper.GetRenameType(oldDT) == Model.RenameType.File)
                            {
                                string name = System.IO.Path.GetFileNameWithoutExtension(old);
                                string ext = System.IO.Path.GetExtension(old);
                                // With Custom "[原名]_{0}" and old name "a.txt", name is "a", so the
                                // result is "a_" + n + ".txt". Plain Replace is used, so every
                                // occurrence of either token is substituted.
                                string newName = configInfo.Custom.Replace("[原名]", name);
                                newName = newName.Replace("{0}", n);
                                dr[col] = Utils.Common.General.Trim(newName + ext);
                            }
                            else
                            {
                                string newName = configInfo.Custom.Replace("[原名]", old);
                                newName = newName.Replace("{0}", n);
                                dr[col] = Utils.Common.General.Trim(newName);
                            }
                            i += configInfo.Increment.Value;
                        }
                    }
                }
                catch (ThreadAbortException)
                {
                }
                catch (Exception err)
                {
                    // Invoke blocks until the message box is closed on the UI thread.
                    Invoke((MethodInvoker)delegate { MessageBox.Show(err.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning); });
                    dialogResult = DialogResult.Cancel;
                }
            }
            catch (ThreadAbortException)
            {
                // 线程被强制停止，属正常现象，这里不用处理
                return;
            }
            catch (Exception err)
            {
                // Errors thrown before the numbering loop land here, for example from Clone,
                // ImportRow or GetColumnName.
                Invoke((MethodInvoker)delegate { MessageBox.Show(err.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning); });
                dialogResult = DialogResult.Cancel;
            }
            finally
            {
                // 光标恢复正常
                BeginInvoke((MethodInvoker)delegate { Cursor = Cursors.Default; });
            }
            // Skipped when the thread is aborted, because that catch returns. Setting DialogResult
            // closes the form when it is shown modally.
            BeginInvoke((MethodInvoker)delegate { DialogResult = dialogResult; });
        }

        #endregion 方法

        #region 事件

        /// <summary>
        /// Subscribes to FormClosing and starts the worker once the form exists.
        /// </summary>
        private void FrmRun_Load(object sender, EventArgs e)
        {
            FormClosing += FrmRun_FormClosing;
            thread = new Thread(run);
            // Queued with BeginInvoke, so the thread starts only after Load has returned and the
            // message loop picks up the call.
            BeginInvoke((MethodInvoker)delegate { thread.Start(); });
        }

        private void FrmRun_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The CurrentThread check keeps the worker from aborting and joining itself. The
            // IsAlive check skips a worker that has already finished.
            if (thread != null && thread.IsAlive && thread != Thread.CurrentThread)
            {
                thread.Abort();
                // Join waits until the abort has unwound run, including its finally block, before
                // closing goes on.
                thread.Join();
            }
        }

        #endregion 事件

        #region 设计器

        /// <summary>
        /// Disposes the designer container when disposing, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the progress bar and a fixed-size, centred window without minimize or maximize
        /// buttons, and wires Load to FrmRun_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBar1 = new ProgressBar();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(28, 36);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(382, 23);
            this.progressBar1.TabIndex = 0;
            // 
            // FrmRun
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 105);
            this.Controls.Add(this.progressBar1);
            this.Font = new System.Drawing.Font("宋体", 10F);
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

        #endregion 设计器
    }
}
