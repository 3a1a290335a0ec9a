/*
 * A modal progress dialog that imports names from the configured Excel column on a background
 * thread. Load hooks FormClosing and queues the thread's start. The worker disables the controls,
 * reads the column with ExcelImport.GetDataTable, skips empty names, and passes the list and the
 * constructor's table to NamesImportingHelper.Import on the UI thread. The form then closes with
 * OK, or with Cancel after an error message. Closing while the worker is still running aborts it
 * and waits for it to end.
 */
using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Spirit.Tools.NamesImporting.FromExcel.Files
{
    public partial class FrmRun : Form
    {
        Thread importThread;
        /// <summary>
        /// Import receives this by ref, so it may make this field point to a different table.
        /// </summary>
        DataTable dt;
        ConfigInfo configInfo;

        public DataTable NewDataTable { get; set; }

        public FrmRun(DataTable dataTable, ConfigInfo configInfo)
        {
            InitializeComponent();

            this.configInfo = configInfo;
            this.dt = dataTable;
        }

        private void ImportNames()
        {
            System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.DialogResult.OK;
            try
            {
                // Invoke blocks the worker until the UI thread has run the delegate; controls may
                // only be changed on that thread.
                Invoke((MethodInvoker)delegate
                {
                    this.Cursor = Cursors.WaitCursor;
                    foreach (var ctrl in this.Controls)
                    {
                        ((Control)ctrl).Enabled = false;
                    }
                    this.Cursor = Cursors.WaitCursor;
                });

                // The file is read on the worker so the UI stays responsive. The result is
                // expected to have a column named "第n列".
                var newDataTable = ExcelImport.GetDataTable(configInfo.FileName, configInfo.ColumnIndex);
                var list = new List<string>();
                foreach (DataRow dataRow in newDataTable.Rows)
                {
                    // Only empty strings are skipped. A DBNull value fails the cast and is
                    // reported by the general catch.
                    string name = (string)dataRow["第n列"];
                    if (name == "")
                        continue;


                    list.Add(name);
                }

                // Import runs on the UI thread, and the worker waits for it to finish.
                Invoke((MethodInvoker)delegate { NamesImportingHelper.Import(list, ref dt); });
            }
            catch(ThreadAbortException)
            {

            }
            catch (Exception ex)
            {
                Invoke((MethodInvoker)delegate { MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning); });
                dialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            finally
            {
                // Uses BeginInvoke because during closing the UI thread may be blocked in Join, so
                // a blocking Invoke would never return. Because an abort is raised again after its
                // catch, the DialogResult below is set only when the import ends normally or with
                // a reported error.
                BeginInvoke((MethodInvoker)delegate { this.Cursor = Cursors.Default; });
            }
            BeginInvoke(new MethodInvoker(delegate { this.DialogResult = dialogResult; }));
        }

        private void FrmRun_Load(object sender, EventArgs e)
        {
            this.FormClosing += FrmRun_FormClosing;

            this.importThread = new Thread(ImportNames);
            // Queuing the start lets Load finish first, so the form's handle exists before the
            // worker calls Invoke.
            BeginInvoke((MethodInvoker)delegate { this.importThread.Start(); });
        }

        private void FrmRun_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (importThread != null)
            {
                // Abort interrupts the worker, and Join waits until it has unwound before the form
                // closes.
                if (importThread.IsAlive && importThread != Thread.CurrentThread)
                {
                    importThread.Abort();
                    importThread.Join();
                }
            }
        }
    }

    partial class FrmRun
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.prgBarRun = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // prgBarRun
            // 
            this.prgBarRun.Location = new System.Drawing.Point(28, 36);
            this.prgBarRun.Name = "prgBarRun";
            this.prgBarRun.Size = new System.Drawing.Size(382, 23);
            this.prgBarRun.TabIndex = 0;
            // 
            // FrmRun
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 105);
            this.Controls.Add(this.prgBarRun);
            this.Font = new System.Drawing.Font("宋体", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRun";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.Load += new System.EventHandler(this.FrmRun_Load);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ProgressBar prgBarRun;
    }
}
