/*
 * Provides two dialogs for changing the letter case of names held in a DataTable, plus the
 * settings object they share. The caller passes a ConfigInfo to FrmCfg, which shows it as radio
 * buttons and, on OK, exposes a new ConfigInfo through Config. That ConfigInfo and a table then go
 * to FrmRun, which copies the table on a worker thread, rewrites the chosen name column in the
 * copy and returns it as NewDataTable. Each dialog reports its outcome through DialogResult.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Spirit.Funcs.UppercaseLowercase.Files;
using Spirit.Utils.Common;

namespace Spirit.Funcs.UppercaseLowercase
{
    namespace Folders
    {
        /// <summary>
        /// Modal settings dialog; Config returns the object passed in until OK replaces it.
        /// </summary>
        public class FrmCfg : Form
        {
            private ConfigInfo _configInfo = null;
            private System.ComponentModel.IContainer components = null;
            private Panel panelMain;
            private Button btnCancel;
            private Button btnOk;
            private GroupBox grpFileName;
            public RadioButton rbtnFTitleCase;
            public RadioButton rbtnFUppercase;
            public RadioButton rbtnFLowercase;

            public ConfigInfo Config
            {
                get { return _configInfo; }
            }

            public FrmCfg(ConfigInfo configInfo)
            {
                InitializeComponent();
                this._configInfo = configInfo;
            }

            /// <summary>
            /// Builds a fresh ConfigInfo, so only NameCaseStyle comes from the radios and
            /// ExtensionCaseStyle keeps its constructor default, Unchanged. If no radio is checked,
            /// NameCaseStyle also stays Unchanged.
            /// </summary>
            private void btnOk_Click(object sender, EventArgs e)
            {
                ConfigInfo configInfo = new ConfigInfo();
                if (rbtnFUppercase.Checked)
                    configInfo.NameCaseStyle = CaseStyle.Uppercase;
                else if (rbtnFLowercase.Checked)
                    configInfo.NameCaseStyle = CaseStyle.Lowercase;
                else if (rbtnFTitleCase.Checked)
                    configInfo.NameCaseStyle = CaseStyle.TitleCase;

                this._configInfo = configInfo;
                this.DialogResult = DialogResult.OK;
            }

            private void btnCancel_Click(object sender, EventArgs e)
            {
                this.DialogResult = DialogResult.Cancel;
            }

            /// <summary>
            /// Mirrors the incoming style onto the radios, overriding the designer's default check
            /// on Uppercase; an Unchanged style leaves all three unchecked.
            /// </summary>
            private void FrmCfg_Load(object sender, EventArgs e)
            {
                rbtnFUppercase.Checked = _configInfo.NameCaseStyle == CaseStyle.Uppercase;
                rbtnFLowercase.Checked = _configInfo.NameCaseStyle == CaseStyle.Lowercase;
                rbtnFTitleCase.Checked = _configInfo.NameCaseStyle == CaseStyle.TitleCase;
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            private void InitializeComponent()
            {
                this.panelMain = new Panel();
                this.btnCancel = new Button();
                this.btnOk = new Button();
                this.grpFileName = new GroupBox();
                this.rbtnFTitleCase = new RadioButton();
                this.rbtnFUppercase = new RadioButton();
                this.rbtnFLowercase = new RadioButton();
                this.panelMain.SuspendLayout();
                this.grpFileName.SuspendLayout();
                this.SuspendLayout();
                // 
                // panelMain
                // 
                this.panelMain.Controls.Add(this.btnCancel);
                this.panelMain.Controls.Add(this.btnOk);
                this.panelMain.Controls.Add(this.grpFileName);
                this.panelMain.Dock = DockStyle.Fill;
                this.panelMain.Location = new Point(0, 25);
                this.panelMain.Name = "panelMain";
                this.panelMain.Padding = new Padding(10);
                this.panelMain.Size = new Size(444, 255);
                this.panelMain.TabIndex = 0;
                // 
                // btnCancel
                // 
                this.btnCancel.DialogResult = DialogResult.Cancel;
                this.btnCancel.Location = new Point(343, 213);
                this.btnCancel.Margin = new Padding(4);
                this.btnCancel.Name = "btnCancel";
                this.btnCancel.Size = new Size(75, 28);
                this.btnCancel.TabIndex = 18;
                this.btnCancel.Text = "取消";
                this.btnCancel.UseVisualStyleBackColor = true;
                this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
                // 
                // btnOk
                // 
                this.btnOk.Location = new Point(260, 213);
                this.btnOk.Margin = new Padding(4);
                this.btnOk.Name = "btnOk";
                this.btnOk.Size = new Size(75, 28);
                this.btnOk.TabIndex = 17;
                this.btnOk.Text = "确定";
                this.btnOk.UseVisualStyleBackColor = true;
                this.btnOk.Click += new EventHandler(this.btnOk_Click);
                // 
                // grpFileName
                // 
                this.grpFileName.Controls.Add(this.rbtnFTitleCase);
                this.grpFileName.Controls.Add(this.rbtnFUppercase);
                this.grpFileName.Controls.Add(this.rbtnFLowercase);
                this.grpFileName.Location = new Point(26, 43);
                this.grpFileName.Margin = new Padding(3, 2, 3, 2);
                this.grpFileName.Name = "grpFileName";
                this.grpFileName.Padding = new Padding(3, 2, 3, 2);
                this.grpFileName.Size = new Size(387, 150);
                this.grpFileName.TabIndex = 19;
                this.grpFileName.TabStop = false;
                this.grpFileName.Text = "文件名";
                // 
                // rbtnFTitleCase
                // 
                this.rbtnFTitleCase.AutoSize = true;
                this.rbtnFTitleCase.Location = new Point(37, 107);
                this.rbtnFTitleCase.Margin = new Padding(3, 2, 3, 2);
                this.rbtnFTitleCase.Name = "rbtnFTitleCase";
                this.rbtnFTitleCase.Size = new Size(193, 18);
                this.rbtnFTitleCase.TabIndex = 2;
                this.rbtnFTitleCase.Text = "每个单词首字母大写";
                this.rbtnFTitleCase.UseVisualStyleBackColor = true;
                // 
                // rbtnFUppercase
                // 
                this.rbtnFUppercase.AutoSize = true;
                this.rbtnFUppercase.Checked = true;
                this.rbtnFUppercase.Location = new Point(36, 36);
                this.rbtnFUppercase.Margin = new Padding(3, 2, 3, 2);
                this.rbtnFUppercase.Name = "rbtnFUppercase";
                this.rbtnFUppercase.Size = new Size(151, 18);
                this.rbtnFUppercase.TabIndex = 0;
                this.rbtnFUppercase.TabStop = true;
                this.rbtnFUppercase.Text = "全部大写";
                this.rbtnFUppercase.UseVisualStyleBackColor = true;
                // 
                // rbtnFLowercase
                // 
                this.rbtnFLowercase.AutoSize = true;
                this.rbtnFLowercase.Location = new Point(37, 72);
                this.rbtnFLowercase.Margin = new Padding(3, 2, 3, 2);
                this.rbtnFLowercase.Name = "rbtnFLowercase";
                this.rbtnFLowercase.Size = new Size(151, 18);
                this.rbtnFLowercase.TabIndex = 1;
                this.rbtnFLowercase.Text = "全部小写";
                this.rbtnFLowercase.UseVisualStyleBackColor = true;
                // 
                // FrmCfg
                // 
                this.AutoScaleDimensions = new SizeF(7F, 13F);
                this.AutoScaleMode = AutoScaleMode.Font;
                this.BackColor = SystemColors.Control;
                this.CancelButton = this.btnCancel;
                this.ClientSize = new Size(444, 280);
                this.Controls.Add(this.panelMain);
                this.Font = new Font("宋体", 10F);
                this.FormBorderStyle = FormBorderStyle.FixedSingle;
                this.Margin = new Padding(4, 3, 4, 3);
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "FrmCfg";
                this.ShowInTaskbar = false;
                this.StartPosition = FormStartPosition.CenterParent;
                this.Text = "大小写设置";
                this.Load += new EventHandler(this.FrmCfg_Load);
                this.Controls.SetChildIndex(this.panelMain, 0);
                this.panelMain.ResumeLayout(false);
                this.grpFileName.ResumeLayout(false);
                this.grpFileName.PerformLayout();
                this.ResumeLayout(false);
                this.PerformLayout();
            }
        }

        /// <summary>
        /// Progress dialog that does the case conversion on a background thread and closes itself
        /// by setting DialogResult once the work ends.
        /// </summary>
        public class FrmRun : Form
        {
            private DataTable _oldDataTable = null;
            public DataTable NewDataTable { get; set; }

            private ConfigInfo _configInfo = null;
            private Thread _thread = null;
            private System.ComponentModel.IContainer components = null;
            private ProgressBar progressBar;

            public FrmRun(DataTable dataTable, ConfigInfo configInfo)
            {
                InitializeComponent();
                this._configInfo = configInfo;
                this._oldDataTable = dataTable;
            }

            /// <summary>
            /// Runs on the worker thread, so every control access goes through Invoke or
            /// BeginInvoke.
            /// </summary>
            private void Run()
            {
                DialogResult dialogResult = DialogResult.OK;
                try
                {
                    // Clone copies only the schema; ImportRow then copies each row, so the
                    // caller's table is never modified.
                    NewDataTable = _oldDataTable.Clone();
                    foreach (DataRow drOld in _oldDataTable.Rows)
                    {
                        NewDataTable.ImportRow(drOld);
                    }

                    Invoke((MethodInvoker)delegate
                    {
                        this.Cursor = Cursors.Default;
                        progressBar.Value = 0;
                        progressBar.Minimum = 0;
                        // One progress step per row, e.g. 40 rows give a range of 0 to 40.
                        progressBar.Maximum = NewDataTable.Rows.Count;
                    });

                    string colNewName = General.GetColumnName(NewDataTable);
                    foreach (DataRow dr in NewDataTable.Rows)
                    {
                        // The cast throws on a DBNull value; the general catch below then shows
                        // the message and the dialog returns Cancel.
                        string newName = (string)dr[colNewName];

                        switch (this._configInfo.NameCaseStyle)
                        {
                            case CaseStyle.Uppercase:
                                newName = newName.ToUpper();
                                break;
                            case CaseStyle.Lowercase:
                                newName = newName.ToLower();
                                break;
                            case CaseStyle.TitleCase:
                                // Uses the worker thread's culture; words already entirely
                                // uppercase are left alone, so "MY file" becomes "MY File".
                                newName = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(newName);
                                break;
                        }

                        // Unchanged falls through the switch, so such names are only passed
                        // through General.Trim.
                        dr[colNewName] = General.Trim(newName);
                        Invoke((MethodInvoker)delegate { progressBar.Value++; });
                    }

                }
                catch (ThreadAbortException)
                {
                    // On abort the finally block still resets the cursor, but this early return
                    // means DialogResult is never set from here.
                    return;
                }
                catch (Exception ex)
                {
                    Invoke((MethodInvoker)delegate { MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Warning); });
                    dialogResult = DialogResult.Cancel;
                }
                finally
                {
                    BeginInvoke((MethodInvoker)delegate { this.Cursor = Cursors.Default; });
                }
                // Setting DialogResult on a modal form closes it, which raises FormClosing.
                BeginInvoke((MethodInvoker)delegate { this.DialogResult = dialogResult; });
            }

            /// <summary>
            /// Starting the thread through BeginInvoke defers it until Load has returned and the
            /// message loop is pumping, so the worker's Invoke calls can be processed.
            /// </summary>
            private void FrmRun_Load(object sender, EventArgs e)
            {
                this.FormClosing += FrmRun_FormClosing;
                _thread = new Thread(Run);
                BeginInvoke((MethodInvoker)delegate { _thread.Start(); });
            }

            /// <summary>
            /// Closing early aborts the worker and waits for it; the current-thread check keeps the
            /// thread from aborting itself.
            /// </summary>
            private void FrmRun_FormClosing(object sender, FormClosingEventArgs e)
            {
                if (_thread != null && _thread.IsAlive && _thread != Thread.CurrentThread)
                {
                    _thread.Abort();
                    _thread.Join();
                }
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            private void InitializeComponent()
            {
                this.progressBar = new ProgressBar();
                this.SuspendLayout();
                // 
                // progressBar
                // 
                this.progressBar.Location = new Point(28, 36);
                this.progressBar.Name = "progressBar";
                this.progressBar.Size = new Size(382, 23);
                this.progressBar.TabIndex = 0;
                // 
                // FrmRun
                // 
                this.AutoScaleDimensions = new SizeF(7F, 13F);
                this.AutoScaleMode = AutoScaleMode.Font;
                this.ClientSize = new Size(442, 105);
                this.Controls.Add(this.progressBar);
                this.Font = new Font("宋体", 10F);
                this.FormBorderStyle = FormBorderStyle.FixedSingle;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "FrmRun";
                this.ShowInTaskbar = false;
                this.StartPosition = FormStartPosition.CenterScreen;
                this.Text = "";
                this.Load += new EventHandler(this.FrmRun_Load);
                this.ResumeLayout(false);
            }
        }
    }

    namespace Files
    {
        /// <summary>
        /// Defaults both styles to Unchanged.
        /// </summary>
        public class ConfigInfo
        {
            public CaseStyle NameCaseStyle { get; set; }
            public CaseStyle ExtensionCaseStyle { get; set; }

            public ConfigInfo()
            {
                NameCaseStyle = CaseStyle.Unchanged;
                ExtensionCaseStyle = CaseStyle.Unchanged;
            }
        }
    }
}
