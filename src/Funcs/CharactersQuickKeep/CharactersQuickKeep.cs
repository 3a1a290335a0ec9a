/*
 * Removes from every name in the rename table each character that is outside a set of kept
 * character classes chosen by the user. Lord.Execute reads the stored ConfigInfo, lets the user
 * edit it in FrmCfg, saves it, then shows FrmRun modally with the table. FrmRun copies the table
 * and, on a worker thread started from its Load handler, filters the name column row by row with a
 * regex built by GetFilters, passing every control update to the UI thread through Invoke. The
 * worker ends by setting the form's DialogResult, which closes the dialog; only on OK does Lord
 * put the filtered copy into its ref table.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Text.RegularExpressions;
using System.Windows.Forms;


using Spirit.Funcs;
using Spirit.Utils.Common;

namespace Spirit.Funcs.CharactersQuickKeep
{
    public class FrmRun : Form
    {
        private Thread thread;

        /// <summary>
        /// 原始的表数据。
        /// </summary>
        private DataTable oldDataTable;

        /// <summary>
        /// 配置信息
        /// </summary>
        private ConfigInfo configInfo;

        /// <summary>
        /// Filled by Run on the worker thread; Lord reads it only after ShowDialog has returned OK.
        /// </summary>
        private DataTable newDataTable;

        /// <summary>
        /// 重命名后的表数据。
        /// </summary>
        public DataTable NewDataTable
        {
            get { return newDataTable; }
            set { newDataTable = value; }
        }

        public FrmRun(DataTable dataTable, ConfigInfo configInfo)
        {
            InitializeComponent();
            this.configInfo = configInfo;
            this.oldDataTable = dataTable;
        }

        /// <summary>
        /// Runs on the worker thread, so every touch of the form goes through Invoke or
        /// BeginInvoke; the caller learns the outcome only from the DialogResult set at the end.
        /// </summary>
        private void Run()
        {
            DialogResult dialogResult = DialogResult.OK;
            try
            {
                Invoke((MethodInvoker)delegate { this.Cursor = Cursors.WaitCursor; });

                //备份原始数据。
                this.NewDataTable = this.oldDataTable.Clone();
                // Clone copies only the schema, so each row is imported one by one; the filtering
                // below edits this copy and leaves the caller's table unchanged until Lord accepts
                // it.
                foreach (DataRow row in this.oldDataTable.Rows)
                {
                    this.NewDataTable.ImportRow(row);
                }
                //当前文件重命名列表
                List<string> list = new List<string>();
                foreach (DataRow row in this.NewDataTable.Rows)
                {
                    string fileName = (string)row[Model.ResultColumn.ColumnName];
                    list.Add(fileName.Trim().ToLower());
                }


                //处理重命名结果。
                try
                {
                    // Controls are disabled while the loop runs, and the bar's maximum equals the
                    // row count because the loop steps it once per row.
                    Invoke((MethodInvoker)delegate
                    {
                        foreach (Control control in this.Controls)
                            control.Enabled = false;
                        this.progressBar1.Enabled = true;
                        this.progressBar1.Minimum = 0;
                        this.progressBar1.Maximum = this.NewDataTable.Rows.Count;
                        this.progressBar1.Value = 0;

                        this.Cursor = Cursors.WaitCursor;
                    });
                    //查找新文件名所在列
                    string columnName = General.GetColumnName(this.oldDataTable);

                    {
                        //字符过滤
                        string pattern = GetFilters(this.configInfo);

                        //正则过滤
                        foreach (DataRow row in this.NewDataTable.Rows)
                        {
                            string filename = (string)row[columnName];
                            string result = filename;
                            string ext = "";
                            // For files only the stem is filtered and the extension is added back
                            // as is, so the dot before it survives even when punctuation is not
                            // kept.
                            if (RenameHelper.GetRenameType(this.oldDataTable) == Spirit.Model.RenameType.File)
                            {
                                result = Path.GetFileNameWithoutExtension(filename);
                                ext = Path.GetExtension(filename);
                            }

                            // Example with only Letter and Digit kept: the pattern is [^a-zA-Z\d],
                            // so the stem abc_12(中) becomes abc12, and with the extension .txt the
                            // row gets abc12.txt.
                            result = Regex.Replace(result, pattern, "");

                            row[columnName] = General.Trim(result + ext);
                            Invoke((MethodInvoker)delegate { this.progressBar1.Value++; });
                        }
                    }
                }
                catch (ThreadAbortException)
                {
                }
                catch (Exception ex)
                {
                    // Any failure shows its message and turns the result into Cancel, so Lord
                    // discards the partly filtered copy.
                    Invoke((MethodInvoker)delegate { MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); });
                    dialogResult = DialogResult.Cancel;
                }
                finally
                {
                    // Runs whether the loop finished or failed, so the controls are usable again
                    // before the form closes.
                    BeginInvoke((MethodInvoker)delegate
                    {
                        foreach (Control control in this.Controls)
                            control.Enabled = true;
                        this.Cursor = Cursors.Default;
                    });
                }

            }
            catch (ThreadAbortException)
            {
                // An abort from FormClosing ends up here, because the inner catch lets it be
                // raised again; returning skips setting DialogResult while the form is already
                // closing.
                return;
            }
            catch (Exception ex)
            {
                Invoke((MethodInvoker)delegate { MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); });
                dialogResult = DialogResult.Cancel;
            }
            finally
            {
                BeginInvoke((MethodInvoker)delegate { this.Cursor = Cursors.Default; });
            }
            // Setting DialogResult on a modal form closes it and hands this value back to
            // ShowDialog in Lord.Execute.
            BeginInvoke((MethodInvoker)delegate { this.DialogResult = dialogResult; });
        }

        /// <summary>
        /// Builds a negated character class from the enabled flags, so the regex matches exactly
        /// the characters to drop; with only Letter and Space on, the result is [^a-zA-Z ].
        /// </summary>
        private static string GetFilters(ConfigInfo configInfo)
        {
            string keptChars = "";

            if (configInfo.Chinese)
            {
                keptChars += @"\p{IsCJKRadicalsSupplement}\p{IsKangxiRadicals}\p{IsCJKSymbolsandPunctuation}\p{IsCJKUnifiedIdeographs}\p{IsCJKUnifiedIdeographsExtensionA}";
            }
            if (configInfo.Letter)
            {
                keptChars += @"a-zA-Z";
            }
            if (configInfo.Digit)
            {
                keptChars += @"\d";
            }
            if (configInfo.Space)
            {
                keptChars += @" ";
            }
            if (configInfo.Custom)
            {
                // Regex.Escape leaves - and ] as they are, but inside a class they would form a
                // range or end the class, so both get a backslash; Extra _- becomes _\-.
                keptChars += Regex.Escape(configInfo.Extra).Replace("-", @"\-").Replace("]", @"\]");
            }
            return @"[^" + keptChars + @"]";
        }

        private void FrmRun_Load(object sender, EventArgs e)
        {
            // Hooked here so that closing the form stops the worker.
            this.FormClosing += new FormClosingEventHandler(FrmRun_FormClosing);

            this.thread = new Thread(Run);
            // Started through BeginInvoke so the worker begins only after the Load handler has
            // returned.
            BeginInvoke((MethodInvoker)delegate { this.thread.Start(); });
        }

        private void FrmRun_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The current-thread check keeps the worker from aborting and joining itself; Join
            // blocks until the worker has unwound.
            if (this.thread != null && this.thread.IsAlive && this.thread != Thread.CurrentThread)
            {
                this.thread.Abort();
                this.thread.Join();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //系统自动生成

        private System.ComponentModel.IContainer components;

        private ProgressBar progressBar1;

        private void InitializeComponent()
        {
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();

            //"progressBar1"
            this.progressBar1.Location = new System.Drawing.Point(28, 36);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(382, 23);
            this.progressBar1.TabIndex = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 105);

            this.Controls.Add(this.progressBar1);
            this.Font = new System.Drawing.Font("宋体", 10F);

            //FormBorderStyle 枚举 
            this.FormBorderStyle = FormBorderStyle.FixedSingle;

            this.MaximizeBox = false;
            this.MinimizeBox = false;
            //"frmRun"
            this.Name = "frmRun";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "";
            this.Load += new System.EventHandler(this.FrmRun_Load);
            this.ResumeLayout(false);

        }
    }

    public class Lord : FuncsLord
    {
        public Lord()
        {
            // One text serves as the button label, the menu text and the image key.
            this.ButtonText = this.MenuItemText = this.ImageKey = "快速保留字符";
            this.ShortCut = "";
            this.IsTool = false;

            this.RenameModel = RenameModel.Both;
        }

        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            if (General.IsEmptyListView(listView))
                return;

            // Reads the stored settings for this function; a new ConfigInfo, which keeps every
            // class, is passed in as the default.
            ConfigInfo configInfo = CfgsHelper.Get<ConfigInfo>(new ConfigInfo(), null);

            using FrmCfg frmCfg = new FrmCfg(configInfo);

            if (frmCfg.ShowDialog() != DialogResult.OK)
                return;

            configInfo = frmCfg.Config;

            // Saved as soon as the dialog is accepted and before the run, so the settings persist
            // even if the run is cancelled or fails.
            CfgsHelper.Save(configInfo, null);

            using FrmRun frmRun = new FrmRun(dataTable, configInfo);

            if (frmRun.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Reached only on OK; replacing the ref table hands the filtered copy back to the
            // caller.
            dataTable = frmRun.NewDataTable;
        }
    }
}
