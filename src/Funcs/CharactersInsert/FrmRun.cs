/*
 * Applies an insert configuration to every row of a copy of the rename table on a worker thread,
 * showing progress in a modal dialog. The Load handler starts the worker. Run edits the copy and
 * advances the progress bar through Invoke, then sets DialogResult so the caller can read
 * NewDataTable. Closing the form while the worker is still running aborts and joins it.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace Spirit.Funcs.CharactersInsert
{
    public partial class FrmRun : Form
    {
        private System.Threading.Thread _thread;
        private DataTable _dataTable;
        private ConfigInfo _configInfo;

        /// <summary>
        /// Copy produced by Run; it is only meaningful after the dialog closes with OK.
        /// </summary>
        private DataTable _newDataTable;
        public DataTable NewDataTable
        {
            get { return _newDataTable; }
            set { _newDataTable = value; }
        }

        public FrmRun(DataTable dataTable, ConfigInfo configInfo)
        {
            _configInfo = configInfo;
            _dataTable = dataTable;
            InitializeComponent();
        }

        private void FrmRun_Load(object sender, EventArgs e)
        {
            this.FormClosing += FrmRun_FormClosing;
            _thread = new System.Threading.Thread(new System.Threading.ThreadStart(Run));
            // The thread start is posted to the message loop so that it runs after Load returns.
            BeginInvoke((MethodInvoker)delegate { _thread.Start(); });
        }

        private void Run()
        {
            DialogResult dialogResult = DialogResult.OK;
            try
            {
                // Clone copies only the schema, and rows are then imported one by one, so edits
                // never touch the caller's table, which stays intact if the run fails.
                _newDataTable = _dataTable.Clone();
                foreach (DataRow dr in _dataTable.Rows)
                {
                    _newDataTable.ImportRow(dr);
                }

                Invoke((MethodInvoker)delegate
                {
                    this.Cursor = Cursors.Default;
                    this.progressBar.Value = 0;
                    this.progressBar.Minimum = 0;
                    this.progressBar.Maximum = _newDataTable.Rows.Count;
                });
                string columnName= Spirit.Utils.Common.General.GetColumnName(_newDataTable);
                foreach (DataRow dr in _newDataTable.Rows)
                {
                    string input = (string)dr[columnName];//取得值
                    string s = input;//file name
                    string suffix = "";
                    // For files the extension is split off so that the index applies to the base
                    // name: "photo.jpg" with front index 2 becomes "ph" + text + "oto.jpg".
                    if (Spirit.Utils.Common.RenameHelper.GetRenameType(_newDataTable) == Spirit.Model.RenameType.File)
                    {
                        s = System.IO.Path.GetFileNameWithoutExtension(input);//文件名部分
                        suffix = System.IO.Path.GetExtension(input);//后缀，如果是目录的话，就不用后缀了
                    }

                    int i = 0;//index
                    string newchar = "";
                    if (_configInfo.InsertFromFront)
                    {
                        i = _configInfo.IndexFront.Value;
                        newchar = _configInfo.ContentFront;
                    }
                    else
                    {
                        // The back index counts from the end: for "report" and index 2, i = 6 - 2
                        // = 4, so the text goes in before "rt".
                        i = s.Length - _configInfo.IndexBack.Value;
                        newchar = _configInfo.ContentBack;
                    }
                    // An index outside 0..length leaves the name unchanged, but the row is still
                    // trimmed and written back.
                    if (i>=0 && i <= s.Length)
                    {
                        s = s.Insert(i, newchar);
                    }
                    dr[columnName] = Spirit.Utils.Common.General.Trim(s + suffix);//给它赋值
                    // One step per row, matching the Maximum set above.
                    Invoke((MethodInvoker)delegate { this.progressBar.Value++; });
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                return;
            }
            catch (Exception ex)
            {
                Invoke((MethodInvoker)delegate { MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning); });
                // Any other error is shown and the run reports Cancel, so the caller keeps its
                // original table.
                dialogResult = DialogResult.Cancel;
            }
            finally
            {
                BeginInvoke((MethodInvoker)delegate { this.Cursor = Cursors.Default; });
            }
            // Setting DialogResult closes the modal form; it is posted with BeginInvoke so that
            // the worker does not wait on the UI thread.
            BeginInvoke((MethodInvoker)delegate { this.DialogResult = dialogResult; });
        }

        private void FrmRun_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The current-thread check keeps the worker from aborting and joining itself; Join
            // waits until the abort has finished.
            if (_thread != null && _thread.IsAlive && _thread != System.Threading.Thread.CurrentThread)
            {
                _thread.Abort();
                _thread.Join();
            }
        }
    }
}
