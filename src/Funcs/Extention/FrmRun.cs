/*
 * Modal progress form that applies a ConfigInfo to a copy of the file table on a worker thread.
 * Load schedules the thread start. doThread copies every row into NewDataTable and rewrites the
 * file-name column, either changing every extension or only matching ones. It then posts the
 * result back as DialogResult, which closes the form; an exception shows a message and yields
 * Cancel. Closing the form while the thread runs aborts the thread and waits for it to end.
 */
using Spirit.Utils.Common;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using System.IO;

namespace Spirit.Funcs.Extention
{
    public class FrmRun : Form
    {
        private Thread thread;
        private System.Data.DataTable dataTable;
        private ConfigInfo config;
        public DataTable NewDataTable { get; set; }
        System.ComponentModel.IContainer components;
        private ProgressBar progressBar1;
        public FrmRun(DataTable dataTable,ConfigInfo configInfo)
        {
            this.config = configInfo;
            this.dataTable = dataTable;

            this.InitializeComponent();
        }

        private void doThread()
        {
            // Stays OK unless an exception other than the abort is caught.
            DialogResult dialogResult = DialogResult.OK;
            try
            {
                // UI changes go through Invoke or BeginInvoke because doThread runs off the UI
                // thread.
                Invoke((MethodInvoker)delegate { this.Cursor = Cursors.WaitCursor; });

                // Clone copies only the schema and the rows are imported one by one, so the
                // caller's table is never modified and a Cancel result leaves it as it was.
                NewDataTable = this.dataTable.Clone();
                foreach (DataRow dataRow in this.dataTable.Rows)
                {
                    NewDataTable.ImportRow(dataRow);
                }
                string columnName = Spirit.Utils.Common.General.GetColumnName(dataTable);

                if (config.IsAll)
                {
                    //更改扩展名的模式
                    foreach (DataRow dataRow in NewDataTable.Rows)
                    {
                        // Example: "a.txt" with AllNewExt "jpg" becomes "a" + ".jpg" = "a.jpg"; an
                        // empty AllNewExt leaves "a" with no extension.
                        string old = System.IO.Path.GetFileNameWithoutExtension((string)dataRow[columnName]);
                        string newExt = GetExtName(config.AllNewExt);

                        dataRow[columnName] = Spirit.Utils.Common.General.Trim(old + newExt);
                    }
                }
                else
                {
                    foreach (DataRow dataRow in NewDataTable.Rows)
                    {
                        string name = (string)dataRow[columnName];
                        string old = System.IO.Path.GetFileNameWithoutExtension(name);
                        string oldExt = GetExtName(config.OldExt);
                        string newExt = GetExtName(config.NewExt);

                        // Comparison ignores case, so "B.TXT" matches OldExt "txt" because both
                        // sides become ".txt". An empty OldExt matches names with no extension, so
                        // "readme" gains NewExt. Names with any other extension are left
                        // unchanged.
                        if (Path.GetExtension(name).ToLower() == oldExt.ToLower())
                        {
                            dataRow[columnName] = Spirit.Utils.Common.General.Trim(old + newExt);
                        }
                    }
                }

            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                Invoke((MethodInvoker)delegate { MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Warning); });
                dialogResult = DialogResult.Cancel;
            }
            finally
            {
                BeginInvoke((MethodInvoker)delegate { this.Cursor = Cursors.Default; });
            }
            // Setting DialogResult closes the modal form; it is posted after the finally block, so
            // the cursor reset is queued first.
            BeginInvoke((MethodInvoker)delegate { this.DialogResult = dialogResult; });
        }
        private void FrmRun_Load(object sender, EventArgs e)
        {
            this.FormClosing += FrmRun_FormClosing;
            thread = new Thread(doThread);
            // Starting through BeginInvoke delays the worker until after the Load handler has
            // returned.
            BeginInvoke((MethodInvoker)delegate { thread.Start(); });
        }
        private void FrmRun_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The current-thread check keeps the thread from joining itself; Join waits so closing
            // completes only after the worker has stopped touching NewDataTable.
            if (thread != null && thread.IsAlive && thread != Thread.CurrentThread)
            {
                thread.Abort();
                thread.Join();
            }
        }

        /// <summary>
        /// Normalizes input to a dot-prefixed extension: " png " gives ".png", ".png" stays as it
        /// is, and a blank value gives "". extName must not be null because Trim is called on it.
        /// </summary>
        private static string GetExtName(string extName)
        {
            string temp = extName.Trim();
            if (string.IsNullOrEmpty(temp))
            {
                return "";
            }

            if (!temp.StartsWith("."))
            {
                return "." + temp;
            }

            return temp;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(28, 36);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(382, 23);
            this.progressBar1.TabIndex = 0;
            // 
            // FrmOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 105);
            this.Controls.Add(this.progressBar1);
            this.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOrder";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.Load += new System.EventHandler(this.FrmRun_Load);
            this.ResumeLayout(false);

        }
    }
}
