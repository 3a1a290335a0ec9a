/*
 * Modal progress dialog that rewrites the name column of a DataTable into pinyin on a background
 * thread. Loading the form queues the start of Run. Run copies the input table, converts each
 * row's value with the PY method chosen by ConfigInfo, and marshals every UI change (cursor,
 * enabling, progress, error box, closing) back to the form with Invoke or BeginInvoke. The
 * converted copy is exposed through NewDataTable and the outcome through DialogResult: OK on
 * success, Cancel after a caught error. Closing the form while the worker is alive aborts it and
 * waits for it.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;

using Spirit.Utils.Common;
using Spirit.Funcs;

namespace Spirit.Funcs.Chinese2PinYin
{
    public class FrmRun : Form
    {
        /// <summary>
        /// Worker that runs Run; created on load and aborted on close if still alive.
        /// </summary>
        private Thread _subThread;
        /// <summary>
        /// Set by Run to a copy of the input table; once the dialog returns OK it holds the
        /// converted names.
        /// </summary>
        public DataTable NewDataTable { get; set; }

        private DataTable _table;
        private ConfigInfo _configInfo;

        public FrmRun(DataTable dataTable, ConfigInfo configInfo)
        {
            InitializeComponent();
            _configInfo = configInfo;
            _table = dataTable;
        }

        private void Run()
        {
            // Only the two general catch blocks change this to Cancel.
            DialogResult dialogResult = DialogResult.OK;
            try
            {
                Invoke((MethodInvoker)delegate { this.Cursor = Cursors.WaitCursor; });
                // Clone copies only the schema and ImportRow then copies each row, so the caller's
                // table stays unchanged until Lord swaps in the copy.
                NewDataTable = _table.Clone();
                foreach (DataRow dataRow in _table.Rows)
                {
                    NewDataTable.ImportRow(dataRow);
                }

                List<string> existNames = new List<string>();
                foreach (DataRow row in NewDataTable.Rows)
                {
                    var name = (string)row[General.NewFileName];
                    existNames.Add(name.Trim().ToLower());
                }

                try
                {
                    // Invoke blocks the worker until the UI thread has disabled the controls and
                    // sized the bar to the row count, so the increments below always land in a
                    // prepared bar.
                    Invoke((MethodInvoker)delegate
                    {
                        foreach (Control control in Controls)
                        {
                            control.Enabled = false;
                        }
                        // Every control is disabled first, then the progress bar alone is
                        // re-enabled.
                        progressBar1.Enabled = true;
                        progressBar1.Minimum = 0;
                        progressBar1.Maximum = NewDataTable.Rows.Count;
                        progressBar1.Value = 0;
                        this.Cursor = Cursors.WaitCursor;
                    });

                    string columnName = General.GetColumnName(NewDataTable);

                    // One PY instance serves all rows, with the space-separation choice fixed when
                    // it is constructed.
                    PY py = new PY(_configInfo.SeparateWithSpace);

                    foreach (DataRow row in NewDataTable.Rows)
                    {
                        // The bar counts a row before converting it, so with 3 rows (Maximum 3) it
                        // reaches 3 just as the last row starts.
                        Invoke((MethodInvoker)delegate { progressBar1.Value += 1; });

                        string value = (string)row[columnName];
                        string str = value;
                        string end = "";

                        // For file renames only the stem is converted and the extension
                        // reattached: a value with stem S and extension ".txt" becomes the
                        // conversion of S followed by ".txt".
                        if (RenameHelper.GetRenameType(NewDataTable) == Model.RenameType.File)
                        {
                            str = Path.GetFileNameWithoutExtension(value);
                            end = Path.GetExtension(value);
                        }

                        string newValue = "";

                        // Flags are tested in this fixed order and the first true one wins; if all
                        // five are false the FirstLower conversion is used.
                        if (_configInfo.AllLower)
                        {
                            newValue = py.ToAllLower(str);
                        }
                        else if (_configInfo.AllUpper)
                        {
                            newValue = py.ToAllUpper(str);
                        }
                        else if (_configInfo.CamelStyle)
                        {
                            newValue = py.ToCamelStyle(str);
                        }
                        else if (_configInfo.FirstUpper)
                        {
                            newValue = py.ToFirstUpper(str);
                        }
                        else
                        {
                            newValue = py.ToFirstLower(str);
                        }

                        // General.Trim is applied to the joined stem and extension before the
                        // result is written back into the copy.
                        row[columnName] = General.Trim(newValue + end);
                    }


                }
                catch (ThreadAbortException)
                {
                }
                catch (Exception error)
                {
                    // Invoke waits until the user dismisses the message box before the result is
                    // marked Cancel.
                    Invoke((MethodInvoker)delegate { MessageBox.Show(error.Message, "关键!", MessageBoxButtons.OK, MessageBoxIcon.Warning); });
                    dialogResult = DialogResult.Cancel;
                }
                finally
                {
                    // BeginInvoke only queues the re-enabling, so the worker carries on without
                    // waiting for the UI thread.
                    BeginInvoke((MethodInvoker)delegate
                    {
                        foreach (Control control in Controls)
                        {
                            control.Enabled = true;
                        }
                        this.Cursor = Cursors.Default;
                    });
                }


            }
            catch (ThreadAbortException) { }
            catch (Exception error)
            {
                // This outer handler covers failures outside the inner try, such as copying the
                // table or reading the names.
                Invoke((MethodInvoker)delegate { MessageBox.Show(error.Message, "关键!", MessageBoxButtons.OK, MessageBoxIcon.Warning); });
                dialogResult = DialogResult.Cancel;
            }
            finally
            {
                BeginInvoke((MethodInvoker)delegate { this.Cursor = Cursors.Default; });
            }
            // Queued after the cursor and enable calls, so those run before the dialog closes and
            // ShowDialog returns dialogResult.
            BeginInvoke((MethodInvoker)delegate { DialogResult = dialogResult; });
        }
        private void OnFormLoad(object sender, EventArgs e)
        {
            // Attached on load, so every close, including the one caused by Run setting
            // DialogResult, passes through the worker check.
            this.FormClosing += OnFormClosing;

            _subThread = new Thread(Run);
            // Starting through BeginInvoke defers the worker until the message loop handles the
            // queued call after Load.
            BeginInvoke((MethodInvoker)delegate { _subThread.Start(); });
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            if (_subThread != null)
            {
                if (_subThread.IsAlive && _subThread != Thread.CurrentThread)
                {
                    // Join blocks until the aborted worker has stopped, and Run's
                    // ThreadAbortException handlers keep the abort from surfacing as an error box.
                    _subThread.Abort();
                    _subThread.Join();
                }
            }
        }
        private System.Windows.Forms.ProgressBar progressBar1;

        #region Visual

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

            this.progressBar1.Location = new System.Drawing.Point(28, 36);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(382, 23);
            this.progressBar1.TabIndex = 0;

            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 105);
            this.Controls.Add(this.progressBar1);
            this.Font = new System.Drawing.Font("宋体", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRun";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.ResumeLayout(false);
        }
        #endregion

        private System.ComponentModel.IContainer components;
        
        
    }
}
