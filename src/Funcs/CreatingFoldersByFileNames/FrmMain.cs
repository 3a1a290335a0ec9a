/*
 * Dialog that, for each row of a given table, takes the row's file, builds a folder name from two
 * saved templates and the file's own name and extension, creates that folder beside the file, then
 * moves the file into it or deletes it. The templates and the delete option are loaded from
 * settings on load and saved when OK is pressed. Run then works on a background thread and reaches
 * the controls only through Invoke or BeginInvoke. Every row gets a status text and is copied into
 * NewDataTable, Success and Failure count the outcomes, and a full run closes the dialog with OK.
 */
using Newtonsoft.Json;
using Spirit.Utils.Common;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Threading;

namespace Spirit.Funcs.CreatingFoldersByFileNames
{
    public class FrmMain : Form
    {
        /// <summary>
        /// Table passed in by the caller; Run edits its rows in place as well as copying them.
        /// </summary>
        private System.Data.DataTable sourceTable;

        /// <summary>
        /// Filled by Run with one imported copy per processed row; stays null until OK starts a
        /// run.
        /// </summary>
        private System.Data.DataTable newDataTable;

        private int success;

        private int failure;

        /// <summary>
        /// Worker started by ButtonOk_Click; FrmMain_FormClosing aborts it if it is still running.
        /// </summary>
        private Thread workThread;

        public DataTable NewDataTable
        {
            get
            {
                return newDataTable;
            }
            private set
            {
                newDataTable = value;
            }
        }

        public int Success
        {
            get
            {
                return success;
            }
            private set
            {
                success = value;
            }
        }

        public int Failure
        {
            get
            {
                return failure;
            }
            private set
            {
                failure = value;
            }
        }

        public FrmMain(DataTable dataTable)
        {
            this.sourceTable = dataTable;
            this.Success = 0;
            this.Failure = 0;
            this.InitializeComponent();
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Enter triggers the OK button and Esc the Cancel button.
            base.AcceptButton = this.buttonOk;
            base.CancelButton = this.buttonCancel;
            this.InitializeSettings();
        }

        private void InitializeSettings()
        {
            // Hooked here so a running worker is stopped before the form goes away.
            base.FormClosing += new FormClosingEventHandler(this.FrmMain_FormClosing);
            ConfigInfo configInfo = FrmMain.LoadConfig();
            this.textBoxFileName.Text = configInfo.FileName;
            this.textBoxFolderName.Text = configInfo.FolderName;
            this.checkBoxDeleteFile.Checked = configInfo.DeleteFile;
        }

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The current-thread check keeps the worker from aborting and joining itself; Join
            // waits until the abort has unwound Run.
            if (this.workThread != null && this.workThread.IsAlive && this.workThread != Thread.CurrentThread)
            {
                this.workThread.Abort();
                this.workThread.Join();
            }
        }

        /// <summary>
        /// Any exception while reading settings falls back to a default ConfigInfo, so the dialog
        /// still opens.
        /// </summary>
        private static ConfigInfo LoadConfig()
        {
            string str = "";
            ConfigInfo result;
            try
            {
                if (str == "")
                {
                    result = CfgsHelper.Get(new ConfigInfo());
                }
                else
                {
                    result = JsonConvert.DeserializeObject<ConfigInfo>(str);
                }
            }
            catch
            {
                result = new ConfigInfo();
            }
            return result;
        }

        private void ButtonOk_Click(object sender, EventArgs e)
        {
            if (!this.SaveConfig())
            {
                return;
            }
            // Settings are saved before the worker starts, so the templates it uses are the ones
            // just stored.
            this.workThread = new Thread(new ThreadStart(this.Run));
            this.workThread.Start();
        }

        private void Run()
        {
            try
            {
                string folderName = null, fileName = null;
                bool deleteFile = false;
                // Controls may only be touched on the UI thread, so the inputs are read here;
                // Invoke waits until this finishes, so the three locals are set before the loop
                // reads them. Every control is disabled, then the progress bar is re-enabled.
                Invoke((MethodInvoker)delegate
                {
                    foreach (object obj in base.Controls)
                    {
                        Control control = (Control)obj;
                        control.Enabled = false;
                    }
                    this.progressBar.Enabled = true;
                    base.Cursor = Cursors.WaitCursor;
                    folderName = this.textBoxFolderName.Text.Trim();
                    fileName = this.textBoxFileName.Text.Trim();
                    deleteFile = this.checkBoxDeleteFile.Checked;
                });
                // Clone copies only the schema, so NewDataTable starts empty with the source's
                // columns.
                this.NewDataTable = this.sourceTable.Clone();
                Invoke((MethodInvoker)delegate
                {
                    this.progressBar.Minimum = 0;
                    this.progressBar.Value = 0;
                    this.progressBar.Maximum = this.sourceTable.Rows.Count;
                });
                foreach (DataRow dataRow in this.sourceTable.Rows)
                {
                    try
                    {
                        // Stepped before the row is handled, so with 3 rows the bar reaches 3 even
                        // when a row fails.
                        Invoke((MethodInvoker)delegate { this.progressBar.Value++; });
                        string filePath = (string)dataRow[StringTable.Get(2410)];
                        if (File.Exists(filePath))
                        {
                            string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(filePath);
                            // The extension without its dot, e.g. "txt" for "a.txt", is what the
                            // extension placeholder receives.
                            string extension = Path.GetExtension(filePath).TrimStart(new char[]
                            {
                                '.'
                            });
                            string directoryName = Path.GetDirectoryName(filePath);
                            string newFolderName = folderName;
                            newFolderName = newFolderName.Replace(StringTable.Get(32490), fileNameWithoutExtension).Replace(StringTable.Get(32506), extension);
                            string pattern = fileName.Replace(StringTable.Get(32490), fileNameWithoutExtension).Replace(StringTable.Get(32506), extension);
                            // A non-empty file-name template acts as a regex over the base name,
                            // with the folder template as the replacement, so groups like $1 work:
                            // pattern (\d+)-.* with replacement $1 turns "12-draft" into "12".
                            // With no match, Regex.Replace returns the base name unchanged, and
                            // that becomes the folder name.
                            if (pattern != "")
                            {
                                newFolderName = Regex.Replace(fileNameWithoutExtension, pattern, newFolderName);
                            }
                            // The folder is created in the file's own directory.
                            string folderPath = Path.Combine(directoryName, newFolderName);
                            if (!Directory.Exists(folderPath))
                            {
                                Directory.CreateDirectory(folderPath);
                            }
                            // With delete chosen, the file is removed and the row's path columns
                            // keep the old path.
                            if (deleteFile)
                            {
                                File.Delete(filePath);
                            }
                            else
                            {
                                string newFilePath = Path.Combine(folderPath, Path.GetFileName(filePath));
                                // A file of the same name already in the target folder is deleted
                                // first, since File.Move does not overwrite.
                                if (File.Exists(newFilePath))
                                {
                                    File.Delete(newFilePath);
                                }
                                File.Move(filePath, newFilePath);
                                dataRow[StringTable.Get(2410)] = newFilePath;
                                dataRow[StringTable.Get(14094)] = newFilePath.ToLower();
                            }
                            dataRow[StringTable.Get(7380)] = StringTable.Get(30490);
                            // Rows are imported whatever their outcome, so NewDataTable lists
                            // failures too.
                            this.NewDataTable.ImportRow(dataRow);
                            this.Success++;
                        }
                        else
                        {
                            // A missing file counts as a failure without raising an exception.
                            dataRow[StringTable.Get(7380)] = StringTable.Get(42382);
                            this.NewDataTable.ImportRow(dataRow);
                            this.Failure++;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Per-row exceptions, such as a denied move, go into that row's status
                        // text and the loop continues.
                        dataRow[StringTable.Get(7380)] = StringTable.Get(42406) + ex.Message;
                        this.NewDataTable.ImportRow(dataRow);
                        this.Failure++;
                    }
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                // Errors outside the per-row handling are shown in a message box; the return skips
                // setting DialogResult, so the dialog stays open.
                Invoke((MethodInvoker)delegate { MessageBox.Show(ex.Message, StringTable.Get(398), MessageBoxButtons.OK, MessageBoxIcon.Exclamation); });
                return;
            }
            finally
            {
                // BeginInvoke queues the re-enabling without waiting for the UI thread.
                BeginInvoke((MethodInvoker)delegate
                {
                    foreach (object obj in base.Controls)
                    {
                        Control control = (Control)obj;
                        control.Enabled = true;
                    }
                    base.Cursor = Cursors.Default;
                });
            }
            // Reached only after the loop ends normally: the abort exception is raised again after
            // its empty catch, and the other catch returns.
            BeginInvoke((MethodInvoker)delegate { this.DialogResult = DialogResult.OK; });
        }

        /// <summary>
        /// Stores the inputs trimmed the same way Run reads them.
        /// </summary>
        private bool SaveConfig()
        {
            ConfigInfo value = new ConfigInfo
            {
                FileName = this.textBoxFileName.Text.Trim(),
                FolderName = this.textBoxFolderName.Text.Trim(),
                DeleteFile = this.checkBoxDeleteFile.Checked
            };
            CfgsHelper.Save(value);
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout with names and texts taken from StringTable, and wires the OK click
        /// and Load handlers; FormClosing is wired later in InitializeSettings.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBar = new ProgressBar();
            this.buttonCancel = new Button();
            this.buttonOk = new Button();
            this.labelFolderName = new Label();
            this.textBoxFileName = new TextBox();
            this.textBoxFolderName = new TextBox();
            this.labelFileName = new Label();
            this.labelHint1 = new Label();
            this.labelHint2 = new Label();
            this.checkBoxDeleteFile = new CheckBox();
            base.SuspendLayout();
            this.progressBar.Location = new System.Drawing.Point(17, 202);
            this.progressBar.Name = StringTable.Get(31210);
            this.progressBar.Size = new System.Drawing.Size(418, 18);
            this.progressBar.TabIndex = 0;
            this.buttonCancel.Location = new System.Drawing.Point(360, 248);
            this.buttonCancel.Name = StringTable.Get(4484);
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = StringTable.Get(4506);
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonOk.Location = new System.Drawing.Point(279, 248);
            this.buttonOk.Name = StringTable.Get(4152);
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = StringTable.Get(4166);
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += this.ButtonOk_Click;
            this.labelFolderName.AutoSize = true;
            this.labelFolderName.Location = new System.Drawing.Point(22, 111);
            this.labelFolderName.Name = StringTable.Get(70);
            this.labelFolderName.Size = new System.Drawing.Size(65, 12);
            this.labelFolderName.TabIndex = 3;
            this.labelFolderName.Text = StringTable.Get(42420);
            this.textBoxFileName.Location = new System.Drawing.Point(90, 38);
            this.textBoxFileName.Name = StringTable.Get(4542);
            this.textBoxFileName.Size = new System.Drawing.Size(345, 21);
            this.textBoxFileName.TabIndex = 4;
            this.textBoxFolderName.Location = new System.Drawing.Point(90, 107);
            this.textBoxFolderName.Name = StringTable.Get(42434);
            this.textBoxFolderName.Size = new System.Drawing.Size(345, 21);
            this.textBoxFolderName.TabIndex = 6;
            this.labelFileName.AutoSize = true;
            this.labelFileName.Location = new System.Drawing.Point(32, 42);
            this.labelFileName.Name = StringTable.Get(3258);
            this.labelFileName.Size = new System.Drawing.Size(53, 12);
            this.labelFileName.TabIndex = 5;
            this.labelFileName.Text = StringTable.Get(42464);
            this.labelHint1.AutoSize = true;
            this.labelHint1.Font = new System.Drawing.Font(StringTable.Get(4652), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.labelHint1.ForeColor = System.Drawing.Color.Gray;
            this.labelHint1.Location = new System.Drawing.Point(90, 142);
            this.labelHint1.Name = StringTable.Get(29466);
            this.labelHint1.Size = new System.Drawing.Size(203, 12);
            this.labelHint1.TabIndex = 26;
            this.labelHint1.Text = StringTable.Get(42476);
            this.labelHint2.AutoSize = true;
            this.labelHint2.Font = new System.Drawing.Font(StringTable.Get(4652), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.labelHint2.ForeColor = System.Drawing.Color.Gray;
            this.labelHint2.Location = new System.Drawing.Point(90, 165);
            this.labelHint2.Name = StringTable.Get(3336);
            this.labelHint2.Size = new System.Drawing.Size(137, 12);
            this.labelHint2.TabIndex = 27;
            this.labelHint2.Text = StringTable.Get(42520);
            this.checkBoxDeleteFile.AutoSize = true;
            this.checkBoxDeleteFile.ForeColor = System.Drawing.Color.Gray;
            this.checkBoxDeleteFile.Location = new System.Drawing.Point(90, 67);
            this.checkBoxDeleteFile.Name = StringTable.Get(42552);
            this.checkBoxDeleteFile.Size = new System.Drawing.Size(180, 16);
            this.checkBoxDeleteFile.TabIndex = 28;
            this.checkBoxDeleteFile.Text = StringTable.Get(42582);
            this.checkBoxDeleteFile.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(454, 283);
            base.Controls.Add(this.checkBoxDeleteFile);
            base.Controls.Add(this.labelHint2);
            base.Controls.Add(this.labelHint1);
            base.Controls.Add(this.textBoxFolderName);
            base.Controls.Add(this.labelFileName);
            base.Controls.Add(this.textBoxFileName);
            base.Controls.Add(this.labelFolderName);
            base.Controls.Add(this.buttonOk);
            base.Controls.Add(this.buttonCancel);
            base.Controls.Add(this.progressBar);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = StringTable.Get(3882);
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = StringTable.Get(6966);
            base.Load += this.FrmMain_Load;
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private ProgressBar progressBar;

        private Button buttonCancel;

        private Button buttonOk;

        private Label labelFolderName;

        private TextBox textBoxFileName;

        private TextBox textBoxFolderName;

        private Label labelFileName;

        private Label labelHint1;

        private Label labelHint2;

        private CheckBox checkBoxDeleteFile;

        private System.ComponentModel.IContainer components;
    }
}
