/*
 * Runs a character replacement over a copy of the rename table on a worker thread while a progress
 * bar counts finished rows. Loading the form starts the worker. The worker reads the table and
 * options given to the constructor, fills NewDataTable, and then sets DialogResult on the UI
 * thread, which closes the modal form. OK means NewDataTable holds the renamed rows, and Cancel
 * means an error message was shown. If the form closes while the worker is still alive, the worker
 * is aborted and joined first.
 */
using Spirit.Utils.Common;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.ComponentModel;


namespace Spirit.Funcs.CharactersReplace
{
    public class FrmRun : Form
    {

        //替换操作的线程对象：
        Thread thRun;

        //数据源：
        DataTable m_dtDataSource;

        //配置信息：
        ConfigInfo m_Config;

        //操作后的数据源：
        DataTable m_NewDataTable;
        private IContainer components;

        private ProgressBar progressBar;


        /// <summary>
        /// 返回操作后的数据源
        /// </summary>
        public DataTable NewDataTable
        {
            get { return this.m_NewDataTable; }
            set { this.m_NewDataTable = value; }
        }

        /// <summary>
        /// 数据源
        /// </summary>
        public FrmRun(DataTable dataTable, ConfigInfo configInfo)
        {
            m_Config = configInfo;
            this.m_dtDataSource = dataTable;

            InitializeComponent();
        }

        private void DoRun()
        {
            DialogResult dialogResult = DialogResult.OK;
            try
            {
                // Clone copies only the columns and ImportRow copies each row, so the caller's
                // table stays unchanged if the run fails or is cancelled.
                NewDataTable = m_dtDataSource.Clone();
                foreach (DataRow row in this.m_dtDataSource.Rows)
                {
                    NewDataTable.ImportRow(row);
                }

                // Controls may only be touched on the UI thread, so the progress setup and each
                // step go through Invoke.
                Invoke((MethodInvoker)delegate
                {
                    this.Cursor = Cursors.Default;
                    progressBar.Value = 0;
                    progressBar.Minimum = 0;
                    progressBar.Maximum = NewDataTable.Rows.Count;
                });


                string columnName = General.GetColumnName(NewDataTable);
                string find = m_Config.Find;
                string replace = m_Config.Replace;

                foreach (DataRow row in NewDataTable.Rows)
                {
                    string name = (string)row[columnName];
                    string pureName = name;
                    string extension = "";
                    // For files only the part before the extension is edited, so finding "txt" and
                    // replacing it with "doc" leaves "a.txt" as it is.
                    if (RenameHelper.GetRenameType(NewDataTable) == Spirit.Model.RenameType.File)
                    {
                        pureName = Path.GetFileNameWithoutExtension(name);   // name不包含扩展名
                        extension = Path.GetExtension(name);   // 扩展名
                    }

                    string newName = "";
                    // With Regex on, Find is a pattern and Replace may use substitutions such as
                    // $1. With Regex off, Find is escaped and every "$" in Replace is doubled, so
                    // both are taken literally: Find "1.0" with Replace "$5" becomes pattern
                    // "1\.0" and replacement "$$5", turning "v1.0" into "v$5". With Case off,
                    // IgnoreCase is added.
                    if (m_Config.Case == true && m_Config.Regex == true)
                        newName = Regex.Replace(pureName, find, replace);
                    else if (m_Config.Case == false && m_Config.Regex == true)                    
                        newName = Regex.Replace(pureName, find, replace, RegexOptions.IgnoreCase);                    
                    else if (m_Config.Case == true && m_Config.Regex == false)
                        newName = Regex.Replace(pureName, Regex.Escape(find), replace.Replace("$", "$$"));
                    else
                        newName = Regex.Replace(pureName, Regex.Escape(find), replace.Replace("$", "$$"), RegexOptions.IgnoreCase);

                    // The extension is joined back before General.Trim, so it is part of the
                    // trimmed name.
                    row[columnName] = General.Trim(newName + extension);
                    Invoke((MethodInvoker)delegate { progressBar.Value++; });
                }

            }
            catch (ThreadAbortException) { }
            catch (Exception ex)
            {
                Invoke((MethodInvoker)delegate { MessageBox.Show(ex.Message, "文件名精灵", MessageBoxButtons.OK, MessageBoxIcon.Warning); });
                // Cancel makes Lord keep the old table.
                dialogResult = DialogResult.Cancel;
            }
            finally
            {
                BeginInvoke((MethodInvoker)delegate { this.Cursor = Cursors.Default; });
            }
            // Setting DialogResult on a modal form closes it; BeginInvoke posts this without the
            // worker waiting for the UI thread.
            BeginInvoke((MethodInvoker)delegate { DialogResult = dialogResult; });
        }
        private void FrmRun_Load(object sender, EventArgs e)
        {
            this.FormClosing += new FormClosingEventHandler(FrmRun_FormClosing);

            this.thRun = new Thread(new ThreadStart(DoRun));
            // Posting the start delays the worker until the Load handler has returned.
            BeginInvoke((MethodInvoker)delegate { this.thRun.Start(); });
        }
        private void FrmRun_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Abort followed by Join makes the close wait until the worker has ended.
            if (this.thRun != null && this.thRun.IsAlive && this.thRun != Thread.CurrentThread)
            {
                this.thRun.Abort();
                this.thRun.Join();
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

        #region  界面设计
        private void InitializeComponent()
        {
            this.progressBar = new ProgressBar();
            SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new Point(28, 36);
            this.progressBar.Name = "CPgbPro";
            this.progressBar.Size = new Size(382, 23);
            this.progressBar.TabIndex = 0;
            // 
            // FrmRun
            // 
            AutoScaleDimensions = new SizeF(7F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(442, 105);
            Controls.Add(this.progressBar);
            Font = new Font("Microsoft Sans Serif", 10F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmRun";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "";
            Load += new System.EventHandler(FrmRun_Load);
            ResumeLayout(false);

        }

        #endregion
    }
}
