/*
 * Runs the case change on a worker thread while a progress bar is shown. Run copies the source
 * table, then splits each row's file name into name and extension. It recases each part according
 * to ConfigInfo and writes the joined result back into the copy, which is exposed as NewDataTable.
 * Control updates and the final DialogResult go through Invoke or BeginInvoke because Run is not
 * on the UI thread. Closing the form while the worker is alive aborts the worker and waits for it
 * to end.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using Spirit.Utils.Common;

namespace Spirit.Funcs.UppercaseLowercase.Files
{
    /// <summary>运行窗口。</summary>
    public partial class FrmRun : Form
    {
        /// <summary>
        /// The worker is created in FrmRun_Load and aborted in FrmRun_FormClosing.
        /// </summary>
        private Thread thread;

        /// <summary>原始数据。</summary>
        private DataTable sourceTable;

        /// <summary>新的数据。</summary>
        public DataTable NewDataTable { get; set; }

        private ConfigInfo config;

        /// <summary>
        /// 初始化窗口 <see cref="FrmRun"/> 类的新实例。
        /// </summary>
        /// <param name="dataTable">原始数据。</param>
        /// <param name="configInfo">配置信息。</param>
        public FrmRun(DataTable dataTable, ConfigInfo configInfo)
        {
            config = configInfo;
            sourceTable = dataTable;
            InitializeComponent();
        }

        /// <summary>执行改名操作。</summary>
        private void Run()
        {
            DialogResult dialogResult = DialogResult.OK;
            try
            {
                // Clone copies only the schema, and ImportRow then copies each row, so the edits
                // below never touch sourceTable.
                NewDataTable = sourceTable.Clone();
                foreach (DataRow dataRow in sourceTable.Rows)
                {
                    NewDataTable.ImportRow(dataRow);
                }
                // Maximum equals the row count, so the one increment per row below fills the bar
                // exactly.
                Invoke((MethodInvoker)delegate
                {
                    Cursor = Cursors.Default;

                    progressBar1.Value = 0;
                    progressBar1.Minimum = 0;
                    progressBar1.Maximum = NewDataTable.Rows.Count;
                });

                // The column is looked up once and reused for every row.
                string columnName = General.GetColumnName(NewDataTable);
                foreach (DataRow dataRow in NewDataTable.Rows)
                {
                    string fileFullName = (string)dataRow[columnName];
                    // For "Report.TXT" the name is "Report" and the extension ".TXT", with the dot
                    // included.
                    string fileName = System.IO.Path.GetFileNameWithoutExtension(fileFullName);
                    string fileExtension = System.IO.Path.GetExtension(fileFullName);

                    // Unchanged has no case here, so the name passes through as is.
                    switch (config.NameCaseStyle)
                    {
                        case CaseStyle.Uppercase:
                            fileName = fileName.ToUpper();
                            break;
                        case CaseStyle.Lowercase:
                            fileName = fileName.ToLower();
                            break;
                        case CaseStyle.TitleCase:
                            // ToTitleCase capitalises each word, so "my file" becomes "My File". A
                            // word already in all capitals, such as "ABC", stays as it is.
                            fileName = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(fileName);
                            break;
                    }
                    switch (config.ExtensionCaseStyle)
                    {
                        case CaseStyle.Uppercase:
                            fileExtension = fileExtension.ToUpper();
                            break;
                        case CaseStyle.Lowercase:
                            fileExtension = fileExtension.ToLower();
                            break;
                        case CaseStyle.TitleCase:
                            // The leading dot acts as a word separator, so ".txt" becomes ".Txt".
                            fileExtension = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(fileExtension);
                            break;
                    }

                    dataRow[columnName] = General.Trim(fileName + fileExtension);
                    // Invoke waits for the UI thread, which keeps the bar in step with the rows
                    // already written.
                    Invoke((MethodInvoker)delegate { progressBar1.Value++; });
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                // The message box is shown on the UI thread, and the result becomes Cancel.
                Invoke((MethodInvoker)delegate { MessageBox.Show(ex.Message, "来自“删除文件中指定的关键字”：", MessageBoxButtons.OK, MessageBoxIcon.Warning); });
                dialogResult = DialogResult.Cancel;
            }
            finally
            {
                BeginInvoke((MethodInvoker)delegate { Cursor = Cursors.Default; });
            }
            // BeginInvoke posts the result without blocking the worker, and setting it closes the
            // modal form.
            BeginInvoke((MethodInvoker)delegate { DialogResult = dialogResult; });
        }

        /// <summary>窗口加载事件，执行改名操作。</summary>
        /// <param name="sender">事件源，运行时由系统返回。</param>
        /// <param name="e">事件参数，运行时由系统返回。</param>
        private void FrmRun_Load(object sender, EventArgs e)
        {
            FormClosing += FrmRun_FormClosing;
            thread = new System.Threading.Thread(Run);
            // The start is queued on the message loop instead of running inside the Load handler.
            BeginInvoke((MethodInvoker)delegate { thread.Start(); });
        }

        /// <summary>窗口关闭事件。</summary>
        /// <param name="sender">事件源，运行时由系统返回。</param>
        /// <param name="e">事件参数，运行时由系统返回。</param>
        private void FrmRun_FormClosing(object sender, FormClosingEventArgs e)
        {
            // IsAlive skips a worker that has already finished. Comparing with the current thread
            // keeps the worker from aborting and joining itself.
            if (thread != null && thread.IsAlive && thread != Thread.CurrentThread)
            {
                thread.Abort();
                // Join blocks the close until the worker has ended.
                thread.Join();
            }
        }
    }
}
