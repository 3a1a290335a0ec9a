/*
 * Runs the deletion on a worker thread behind a progress dialog. Load queues the thread start; Run
 * copies the source table into NewDataTable, edits the name column of each row whose name contains
 * the configured string, and reports progress through Invoke. DelBefore handles the cut when
 * IsFront is set, and DelAfter handles it otherwise. Both build regular expressions from the
 * escaped string. The form's DialogResult becomes OK on success or Cancel after an error, and that
 * tells the caller whether to use NewDataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Text.RegularExpressions;
using Spirit.Utils.Common;

namespace Spirit.Funcs.CharactersDeletePlus
{
    /// <summary>
    /// 删除字符的运行窗体。
    /// </summary>
    public class FrmRun : System.Windows.Forms.Form
    {
        private System.Threading.Thread thrRun;
        private System.Data.DataTable myDataTable;
        private ConfigInfo myConfigInfo;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;
        private ProgressBar progressBar1;

        private DataTable _newDataTable;

        public DataTable NewDataTable
        {
            get => _newDataTable;
            set => _newDataTable = value;
        }

        public FrmRun(System.Data.DataTable dataTable, ConfigInfo configInfo)
        {
            myConfigInfo = configInfo;
            myDataTable = dataTable;
            InitializeComponent();
        }

        /// <summary> 窗体加载时运行工作线程 </summary>
        private void FrmRun_Load(object sender, EventArgs e)
        {
            FormClosing += FrmRun_FormClosing;
            thrRun = new Thread(Run);
            // BeginInvoke defers the start until the message loop runs it after Load returns, so
            // the worker's Invoke calls target a form that is already being shown.
            BeginInvoke((MethodInvoker)delegate { thrRun.Start(); });
        }


        /// <summary>关闭窗口咔嚓掉线程</summary>
        private void FrmRun_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (thrRun != null)
            {
                // The current-thread check stops a close raised on the worker from aborting and
                // joining itself.
                if (thrRun.IsAlive && thrRun != Thread.CurrentThread)
                {
                    thrRun.Abort();
                    thrRun.Join();
                }
            }
        }

        /// <summary>子线程内运行。</summary>
        private void Run()
        {
            DialogResult dialogResult = DialogResult.OK;
            try
            {
                var columnName = General.GetColumnName(myDataTable);
                // Clone copies only the schema, and the rows are imported so that the edits below
                // never touch myDataTable.
                NewDataTable = myDataTable.Clone();
                foreach (DataRow dr in myDataTable.Rows)
                {
                    NewDataTable.ImportRow(dr);
                }

                Invoke((MethodInvoker)delegate
                {
                    Cursor = Cursors.Default;
                    this.progressBar1.Value = 0;
                    this.progressBar1.Minimum = 0;
                    this.progressBar1.Maximum = NewDataTable.Rows.Count;
                });
                foreach (DataRow dr in NewDataTable.Rows)
                {
                    // A DBNull name makes this cast throw, and the general catch then ends the run
                    // with Cancel.
                    string name = (string)dr[columnName];
                    var newName = name;
                    var ext = "";
                    // For file rows only the part before the extension is edited, and ext is
                    // appended afterwards. For example, "a_b.txt" with Str "_" cut after gives "a"
                    // plus ".txt" before trimming.
                    if (RenameHelper.GetRenameType(myDataTable) == Spirit.Model.RenameType.File)
                    {
                        newName = Path.GetFileNameWithoutExtension(name);
                        ext = Path.GetExtension(name);
                    }

                    // An empty Str passes this test for every name, because IndexOf("") is 0.
                    if (newName.IndexOf(myConfigInfo.Str) >= 0)
                    {
                        // Escaping makes regex metacharacters in Str match literally.
                        var r = Regex.Escape(myConfigInfo.Str);
                        if (myConfigInfo.IsFront)
                        {
                            newName = DelBefore(myConfigInfo, newName, r);
                        }
                        else
                        {
                            newName = DelAfter(myConfigInfo, newName, r);
                        }
                        dr[columnName] = General.Trim(newName + ext);
                    }
                    // The bar advances for every row, including unchanged ones, so it ends at
                    // Maximum.
                    Invoke((MethodInvoker)delegate { this.progressBar1.Value++; });
                }

            }
            catch (ThreadAbortException) { }
            catch (Exception ex)
            {
                Invoke((MethodInvoker)delegate { MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Warning); });
                dialogResult = DialogResult.Cancel;
            }
            finally
            {
                BeginInvoke((MethodInvoker)delegate { Cursor = Cursors.Default; });
            }
            // Setting DialogResult on the UI thread closes the modal dialog with OK or Cancel.
            BeginInvoke((MethodInvoker)delegate { DialogResult = dialogResult; });
        }

        /// <summary>
        /// Clamps instead of throwing: a start at or past the end returns input unchanged, and a
        /// range that runs past the end cuts at start. For example, ("abcdef", 4, 5) gives "abcd".
        /// </summary>
        public static string DeleteSubstring(string input, int start, int count)
        {
            // 检查参数有效性
            if (start >= input.Length)
            {
                return input; // 起始位置超出字符串长度
            }

            if (start + count > input.Length)
            {
                return input.Substring(0, start); // 删除部分超出字符串长度
            }

            StringBuilder sb = new StringBuilder(input);
            sb.Remove(start, count);

            return sb.ToString();
        }



        private static string DelBefore(ConfigInfo info, string input, string keyOfUser)
        {
            if (info.FrontCount == null)
            {
                if (info.DelSelf)
                {
                    // The lazy .*? stops at the first occurrence, so "x-y-z" with key "-" becomes
                    // "y-z", or "-y-z" without DelSelf.
                    input = Regex.Replace(input, "^.*?" + keyOfUser, "");
                }
                else
                {
                    input = Regex.Replace(input, "^.*?(?=" + keyOfUser + ")", "");
                }
                return input;
            }
            else
            {
                // Tries to keep FrontCount leading characters, falling back to fewer until the key
                // follows them. Group 1 holds the kept prefix. For "ab-cd" with FrontCount 5, i =
                // 5, 4 and 3 fail, because no "-" follows that prefix. At i = 2 "ab" is kept,
                // giving "abcd" with DelSelf. A negative count skips the loop and leaves input
                // unchanged.
                for (int i = info.FrontCount.Value; i >= 0; i--)
                {
                    var pat = @"^(.{" + i.ToString() + "}).*?" + keyOfUser;
                    if (Regex.IsMatch(input, pat))
                    {
                        if (info.DelSelf)
                        {
                            input = Regex.Replace(input, pat, "$1");
                        }
                        else
                        {
                            pat = @"^(.{" + i.ToString() + "}).*?(?=" + keyOfUser + ")";
                            input = Regex.Replace(input, pat, "$1");
                        }
                        break;
                    }
                }
                return input;
            }
        }


        private static string DelAfter(ConfigInfo info, string input, string keyOfUser)
        {
            if (info.BackCount == null)
            {
                if (info.DelSelf)
                {
                    // The key plus everything after its first occurrence is removed, so "x-y-z"
                    // becomes "x".
                    input = Regex.Replace(input, keyOfUser + ".*", "");
                }
                else
                {
                    // The lookbehind keeps the key itself, so "x-y-z" becomes "x-".
                    input = Regex.Replace(input, "(?<=" + keyOfUser + ").*", "");
                }
                return input;
            }
            else
            {
                // Keeps BackCount trailing characters, shrinking the count until a match exists.
                // For "ab-cd" with BackCount 2, "-cd" matches, group 1 is "cd", and the result is
                // "abcd" with DelSelf.
                for (int i = info.BackCount.Value; i >= 0; i--)
                {
                    var pat = keyOfUser + @".*?(.{" + i.ToString() + "})$";
                    if (Regex.IsMatch(input, pat))
                    {
                        if (info.DelSelf)
                        {
                            input = Regex.Replace(input, pat, "$1");
                        }
                        else
                        {
                            pat = "(?<=" + keyOfUser + @").*?(.{" + i.ToString() + "})$";
                            input = Regex.Replace(input, pat, "$1");
                        }
                        break;
                    }
                }
                return input;
            }
        }

        /// <summary>清理已使用的资源</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region Windows 窗体设计器生成的代码
        /// <summary>设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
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
            this.Load += new System.EventHandler(this.FrmRun_Load);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
