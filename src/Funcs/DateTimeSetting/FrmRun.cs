/*
 * Applies the configured creation, last-write and last-access times to every path in the given
 * table on a worker thread while this small dialog shows a progress bar. Loading the form starts
 * the thread, and the thread sends cursor changes, error messages and the final OK result back to
 * the UI thread through Invoke and BeginInvoke. Closing the form while the thread is still running
 * aborts it and waits for it to end.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Data;
using Spirit.Model;
using Spirit.Utils.Common;
using Spirit.Utils.Common.Defines;

namespace Spirit.Funcs.DateTimeSetting
{
    public partial class FrmRun : Form
    {
        private Thread _thread;
        private  DataTable _processeddata;
        private ConfigInfo _configInfo;
        private DataTable _dataTable;
        public DataTable NewDataTable { get { return _dataTable; } set { _dataTable = value; } }

        public FrmRun(DataTable dataTable, ConfigInfo configInfo)
        {
            InitializeComponent();
            this._configInfo = configInfo;
            _processeddata = dataTable;
        }

        private void SetTimes()
        {
            try
            {
                // SetTimes runs on the worker thread, so it touches control properties only
                // through Invoke or BeginInvoke.
                Invoke((MethodInvoker)delegate { this.Cursor = Cursors.WaitCursor; });

                // A File result uses the File setters, and any other result treats every path as a
                // directory.
                switch (RenameHelper.GetRenameType(_processeddata))
                {
                    case RenameType.File:
                        foreach (DataRow dr in _processeddata.Rows)
                        {
                            string filepath = dr[Row.Path].ToString();
                            // Each timestamp is written only when its Enabled flag is set, so with
                            // all three flags off the loop changes nothing.
                            if (_configInfo.CreationTimeEnabled) File.SetCreationTime(filepath, _configInfo.CreationTime);
                            if (_configInfo.LastWriteTimeEnabled) File.SetLastWriteTime(filepath, _configInfo.LastWriteTime);
                            if (_configInfo.LastAccessTimeEnabled) File.SetLastAccessTime(filepath, _configInfo.LastAccessTime);
                        }
                        break;
                    default:
                        foreach (DataRow dr in _processeddata.Rows)
                        {
                            string path = dr[Row.Path].ToString();
                            if (_configInfo.CreationTimeEnabled) Directory.SetCreationTime(path, _configInfo.CreationTime);
                            if (_configInfo.LastWriteTimeEnabled) Directory.SetLastWriteTime(path, _configInfo.LastWriteTime);
                            if (_configInfo.LastAccessTimeEnabled) Directory.SetLastAccessTime(path, _configInfo.LastAccessTime);
                        }
                        break;
                }

            }
            catch (ThreadAbortException) { }
            catch (Exception ex)
            {
                // The first failing path ends the loop, so later rows keep their old times;
                // returning here skips setting DialogResult, which leaves the dialog open after
                // the message.
                Invoke((MethodInvoker)delegate { MessageBox.Show(ex.Message, "工作异常", MessageBoxButtons.OK, MessageBoxIcon.Warning); });
                return;
            }
            finally
            {
                BeginInvoke((MethodInvoker)delegate { this.Cursor = Cursors.Default; });
            }
            BeginInvoke((MethodInvoker)delegate { this.DialogResult = DialogResult.OK; });
        }

        private void FrmRun_Load(object sender, EventArgs e)
        {
            this.FormClosing += FrmRun_FormClosing;
            _thread = new Thread(SetTimes);
            // Starting the thread through BeginInvoke delays it until Load has finished, so its
            // first Invoke finds a ready window handle.
            BeginInvoke((MethodInvoker)delegate { _thread.Start(); });
        }

        private void FrmRun_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_thread != null && _thread.IsAlive && _thread != Thread.CurrentThread)
            {
                _thread.Abort();
                _thread.Join();
            }
        }

    }
}
