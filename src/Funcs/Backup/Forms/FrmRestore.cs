/*
 * Shows a progress bar while a worker thread renames each file listed in a table back to a stored
 * name. For every row, the file path comes from one column and the target name from another. The
 * outcome goes into a status column, either a fixed success text or the exception message. After
 * the loop, rows marked successful are removed from the shared table, so the caller is left
 * holding only the failures. The form then closes by setting DialogResult to OK on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using Microsoft.VisualBasic.Devices;
using System.IO;

namespace Spirit.Funcs.Backup.Forms
{
    public class FrmRestore : System.Windows.Forms.Form
    {
        private Thread _thread;
        /// <summary>
        /// The table passed in is shared with the caller and is changed by the worker thread.
        /// </summary>
        private DataTable _dataTable;
        private System.ComponentModel.IContainer components;
        private ProgressBar prbProcess;

        public FrmRestore(DataTable dataTable)
        {
            InitializeComponent();
            this._dataTable = dataTable;

            this.FormClosing += (sender, e) =>
            {
                // Closing the form while the worker is still running aborts the thread and waits
                // for it to end.
                if (_thread != null && _thread.IsAlive) { this._thread.Abort(); this._thread.Join(); }
            };
        }

        private void Form_Load(object sender, EventArgs e)
        {

            this._thread = new Thread(new ThreadStart(() =>
            {
                Thread.Sleep(100);
                // Invoke blocks until the UI thread has set the range. The maximum therefore
                // equals the row count before any increment is queued, and one step per row
                // reaches exactly that maximum.
                Invoke((MethodInvoker)delegate
                {
                    this.prbProcess.Value = 0;
                    this.prbProcess.Minimum = 0;
                    this.prbProcess.Maximum = _dataTable.Rows.Count;
                });
                Computer computer = new Computer();
                foreach (DataRow dr in _dataTable.Rows)
                {
                    try
                    {
                        string file = (string)dr[StringTable.Get(49946)];
                        string oldFileName = Path.GetFileName(file);
                        string newFileName = (string)dr[StringTable.Get(50002)];
                        // Names are compared after trimming. A row whose current and target names
                        // differ only by surrounding spaces is not renamed but is still marked
                        // successful.
                        if (oldFileName.Trim() != newFileName.Trim())
                        {
                            // RenameFile takes the new file name, not a path, so the file stays in
                            // its folder.
                            computer.FileSystem.RenameFile(file, newFileName);
                        }
                        dr[StringTable.Get(39272)] = StringTable.Get(51732);
                    }
                    catch (Exception ex)
                    {
                        // A failure stores the exception message in place of the success text, and
                        // that row survives the removal pass below.
                        dr[StringTable.Get(39272)] = ex.Message;
                    }
                    finally
                    {
                        // Runs in finally, so the bar advances for failed rows as well.
                        BeginInvoke((MethodInvoker)delegate { this.prbProcess.Value += 1; });
                    }
                }
                // Iterates backwards so removing a row does not shift the indices of rows not yet
                // visited.
                for (int i = _dataTable.Rows.Count - 1; i >= 0; i--)
                {
                    DataRow dr = _dataTable.Rows[i];
                    if ((string)dr[StringTable.Get(39272)] == StringTable.Get(51732))
                    {
                        _dataTable.Rows.Remove(dr);
                    }
                }
                // Setting DialogResult on a modal form closes it; BeginInvoke moves that work to
                // the UI thread.
                BeginInvoke((MethodInvoker)delegate { this.DialogResult = DialogResult.OK; });
            }));
            this._thread.Start();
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
            this.prbProcess = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // prbProcess
            // 
            this.prbProcess.Location = new System.Drawing.Point(46, 45);
            this.prbProcess.Name = StringTable.Get(34916);
            this.prbProcess.Size = new System.Drawing.Size(432, 23);
            this.prbProcess.TabIndex = 1;
            // 
            // FrmRestore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 112);
            this.Controls.Add(this.prbProcess);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.Get(51752);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringTable.Get(50854);
            this.Load += new System.EventHandler(this.Form_Load);
            this.ResumeLayout(false);

        }
    }
}
