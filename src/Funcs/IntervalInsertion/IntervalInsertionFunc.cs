/*
 * Inserts a chosen string into each name after every fixed number of characters. Lord.Execute
 * loads the saved ConfigInfo, lets the user edit it in FrmCfg, saves it, and then shows FrmRun.
 * FrmRun rewrites the name column of a copy of the table on a worker thread. It hands cursor
 * changes, error messages and its DialogResult back to the UI thread through Invoke and
 * BeginInvoke, and closing the form aborts the worker and waits for it. The caller's table is
 * replaced only when FrmRun closes with OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using Spirit.Utils.Common;
using System.Collections.Generic;
using System.Drawing;

namespace Spirit.Funcs.IntervalInsertion
{
    public class FrmRun : Form
    {
        Thread thread;
        DataTable originalDataTable;
        ConfigInfo configInfo;
        DataTable newDataTable;
        public DataTable NewDataTable { get { return newDataTable; } set { newDataTable = value; } }
        private IContainer components;
        private ProgressBar progressBar;

        public FrmRun(DataTable dataTable, ConfigInfo configInfo)
        {
            this.configInfo = configInfo;
            originalDataTable = dataTable;
            InitializeComponent();
        }

        private void DoOperation()
        {
            System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.DialogResult.OK;
            try
            {
                Invoke((MethodInvoker)delegate { this.Cursor = System.Windows.Forms.Cursors.WaitCursor; });
                // Clone copies only the schema, and ImportRow then copies each row. The caller's
                // table is therefore left untouched if the run fails or is cancelled.
                NewDataTable = originalDataTable.Clone();
                foreach (DataRow dr in originalDataTable.Rows)
                {
                    NewDataTable.ImportRow(dr);
                }
                List<string> sameNames = new List<string>();
                foreach (DataRow dr in NewDataTable.Rows)
                {
                    string strTmp = (string)dr[StringTable.Get(2410)];
                    sameNames.Add(strTmp.Trim().ToLower());
                }
                string columnName = General.GetColumnName(originalDataTable);
                foreach (DataRow dr in NewDataTable.Rows)
                {
                    string strTmp = (string)dr[columnName];
                    string strFileName = strTmp;
                    string ext = "";
                    // For file renames only the part before the extension is split. For example,
                    // "abcdefgh.txt" with interval 4 and insert "-" becomes "abcd-efgh.txt". For
                    // other rename types the whole value, dots included, is split.
                    if (RenameHelper.GetRenameType(originalDataTable) == Spirit.Model.RenameType.File)
                    {
                        strFileName = Path.GetFileNameWithoutExtension(strTmp);
                        ext = Path.GetExtension(strTmp);
                    }
                    StringBuilder sb = new StringBuilder();
                    int cnt = 0;
                    for (int i = 0; i < strFileName.Length; i++)
                    {
                        sb.Append(strFileName[i]);
                        cnt = cnt + 1;
                        // The last-character check prevents a trailing insert. With interval 4,
                        // "abcdefgh" becomes "abcd-efgh", not "abcd-efgh-". Resetting cnt restarts
                        // the count after each insert, so "abcdefghij" becomes "abcd-efgh-ij".
                        if (cnt == configInfo.Interval && i != strFileName.Length - 1)
                        {
                            sb.Append(configInfo.Insert);
                            cnt = 0;
                        }
                    }
                    strFileName = sb.ToString();
                    // The extension split off above is re-attached here before the value is
                    // written back.
                    dr[columnName] = General.Trim(strFileName + ext);
                }
            }
            catch (ThreadAbortException)
            {
                //do nothing
            }
            catch (Exception e)
            {
                // Invoke blocks the worker until the warning is dismissed. The Cancel result then
                // makes Execute keep its original table.
                Invoke((MethodInvoker)delegate { MessageBox.Show(e.Message, StringTable.Get(398), MessageBoxButtons.OK, MessageBoxIcon.Warning); });
                dialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            finally
            {
                // BeginInvoke only posts the cursor reset and does not wait for it. This lets the
                // worker finish without blocking on the UI thread.
                BeginInvoke((MethodInvoker)delegate { this.Cursor = System.Windows.Forms.Cursors.Default; });
            }
            // Setting DialogResult on the UI thread closes the modal form. Execute reads
            // NewDataTable only when this result is OK.
            BeginInvoke((MethodInvoker)delegate { DialogResult = dialogResult; });
        }

        /// <summary>
        /// 窗口加载：启动工作线程
        /// </summary>
        private void FrmRun_Load(Object sender, EventArgs e)
        {
            //注册关闭事件
            FormClosing += new FormClosingEventHandler(FrmRun_FormClosing);
            // The start is posted with BeginInvoke, so the worker begins only after the Load
            // handler has returned.
            thread = new Thread(new ThreadStart(DoOperation));
            BeginInvoke((MethodInvoker)delegate { thread.Start(); });
        }

        private void FrmRun_FormClosing(Object sender, FormClosingEventArgs e)
        {
            // The current-thread check stops a thread from joining itself. If the form closes
            // while the worker is still running, the worker is aborted and joined before the form
            // goes away.
            if (thread != null && thread.IsAlive && thread != Thread.CurrentThread)
            {
                thread.Abort();
                thread.Join();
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

        private void InitializeComponent()
        {
            progressBar = new ProgressBar();
            SuspendLayout();
            // 
            // progressBar
            // 
            progressBar.Location = new Point(28, 36);
            progressBar.Name = StringTable.Get(34916);
            progressBar.Size = new Size(382, 23);
            progressBar.TabIndex = 0;
            //
            // AutoScaleDimensions
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(442, 105);
            Controls.Add(progressBar);
            Font = new Font(StringTable.Get(4652), 10F);

            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = StringTable.Get(4660);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "";
            Load += new EventHandler(FrmRun_Load);
            ResumeLayout(false);

        }
    }

    public class Lord : FuncsLord
    {
        public Lord()
        {
            string s = StringTable.Get(6742);
            ButtonText = s;
            MenuItemText = s;
            ImageKey = s;
            ShortCut = StringTable.Get(36488);
            RenameModel = RenameModel.Both;
        }


        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            // With an empty list the command does nothing, and no dialog is shown.
            if (General.IsEmptyListView(listView))
            {
                return;
            }
            // The new ConfigInfo supplies the defaults, interval 4 plus a string-table insert, for
            // use when no saved settings exist.
            ConfigInfo configInfo = CfgsHelper.Get<ConfigInfo>(new ConfigInfo(), null);
            using FrmCfg frmCfg = new FrmCfg(configInfo);
            if (frmCfg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // Config returns the object FrmCfg built after validation. Before that it is the
            // loaded object, so the settings change only when OK is pressed.
            configInfo = frmCfg.Config;

            // The settings are saved before the run, so they persist even if the run later fails
            // or is cancelled.
            CfgsHelper.Save(configInfo, null);
            using FrmRun frmRun = new FrmRun(dataTable, configInfo);
            if (frmRun.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // The ref parameter is replaced by the worker's rewritten copy.
            dataTable = frmRun.NewDataTable;
        }
    }

    /// <summary>
    /// Holds the settings for one run: Interval is the number of characters between inserts, and
    /// Insert is the text placed between them.
    /// </summary>
    public class ConfigInfo
    {
        int interval;

        public int Interval
        {
            get { return interval; }
            set { interval = value; }
        }
        string insert;

        public string Insert
        {
            get { return insert; }
            set { insert = value; }
        }

        public ConfigInfo()
        {
            Interval = 4;
            Insert = StringTable.Get(20202);
        }
    }

    public class FrmCfg : Form
    {
        ConfigInfo configInfo;
        private IContainer components;
        Label lblUnit;
        TextBox txbInsert;

        TextBox txbInterval;
        Label lblInterval;
        Button btnOK;
        Button btnCancel;
        Label label1;
        public ConfigInfo Config
        {
            get { return configInfo; }
        }

        public FrmCfg(ConfigInfo configInfo)
        {
            this.configInfo = configInfo;
            InitializeComponent();
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            // The text boxes are pre-filled from the config passed in, which is either the saved
            // settings or the defaults.
            txbInterval.Text = this.configInfo.Interval.ToString();
            txbInsert.Text = this.configInfo.Insert;
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void OnOKClick(object sender, EventArgs e)
        {
            int interval;
            // A fresh object is built so that a rejected entry leaves the current config
            // untouched.
            ConfigInfo configInfo = new ConfigInfo();
            // Rejects non-numeric input as well as zero and negative values. For example, "0" or
            // "-2" shows the warning and the dialog stays open.
            if (!int.TryParse(txbInterval.Text.Trim(), out interval) || interval <= 0)
            {
                MessageBox.Show(StringTable.Get(36584), StringTable.Get(398), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            configInfo.Interval = interval;
            configInfo.Insert = txbInsert.Text;
            // Insert is not trimmed, so a single space is accepted. Only an empty box is rejected.
            if (configInfo.Insert == "")
            {
                MessageBox.Show(StringTable.Get(36618), StringTable.Get(398), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            this.configInfo = configInfo;
            DialogResult = System.Windows.Forms.DialogResult.OK;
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
            lblUnit = new Label();
            txbInsert = new TextBox();
            txbInterval = new TextBox();
            lblInterval = new Label();
            btnOK = new Button();
            btnCancel = new Button();
            label1 = new Label();
            SuspendLayout();

            lblUnit.AutoSize = true;
            lblUnit.Location = new Point(108, 29);
            lblUnit.Name = StringTable.Get(70);
            lblUnit.Size = new Size(29, 12);
            lblUnit.TabIndex = 0;
            lblUnit.Text = StringTable.Get(36656);
            // 
            // txbInsert
            // 
            txbInsert.Location = new Point(42, 59);
            txbInsert.Name = StringTable.Get(36664);
            txbInsert.Size = new Size(289, 21);
            txbInsert.TabIndex = 1;
            // 
            // txbInterval
            // 
            txbInterval.Location = new Point(42, 25);
            txbInterval.Name = StringTable.Get(36686);
            txbInterval.Size = new Size(63, 21);
            txbInterval.TabIndex = 0;
            // 
            // lblInterval
            // 
            lblInterval.AutoSize = true;
            lblInterval.Location = new Point(10, 29);
            lblInterval.Name = StringTable.Get(3258);
            lblInterval.Size = new Size(29, 12);
            lblInterval.TabIndex = 2;
            lblInterval.Text = StringTable.Get(36712);
            // 
            // btnOK
            // 
            btnOK.Location = new Point(175, 103);
            btnOK.Name = StringTable.Get(4152);
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 2;
            btnOK.Text = StringTable.Get(4166);
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(OnOKClick);
            // 
            // btnCancel
            // 
            btnCancel.Location = new Point(256, 103);
            btnCancel.Name = StringTable.Get(4484);
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 3;
            btnCancel.Text = StringTable.Get(4506);
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(OnCancelClick);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(10, 63);
            label1.Name = StringTable.Get(3336);
            label1.Size = new Size(29, 12);
            label1.TabIndex = 4;
            label1.Text = StringTable.Get(36720);
            // 
            // AutoScaleDimensions
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(342, 135);
            Controls.Add(label1);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(txbInterval);
            Controls.Add(lblInterval);
            Controls.Add(txbInsert);
            Controls.Add(lblUnit);

            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = StringTable.Get(3882);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = StringTable.Get(6742);
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
