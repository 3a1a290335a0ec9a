/*
 * Renames files and folders in bulk: line N of one text file names an existing item, and line N of
 * a second text file gives its new name. The settings (two list files, a base folder, a log path
 * and an encoding choice) are loaded into the controls when the form opens. They are validated and
 * saved again before either action runs. Run reads the controls on the UI thread, then renames on
 * a worker thread and writes one log record per pair. The settings button instead turns the same
 * pairs into formatted lines and saves them to a file the user picks.
 */
using Microsoft.VisualBasic.Devices;
using Newtonsoft.Json;
using Spirit.Funcs.RenameByExcelFile;
using Spirit.Funcs.RenameByTxtFile.BAT;
using Spirit.Utils.Common;
using Spirit.Utils.DragDrop;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Spirit.Funcs.RenameByTxtFile
{
	public class FrmMain : Form
	{
		/// <summary>
		/// Worker running Run; kept so FrmMain_FormClosing can stop it and wait for it.
		/// </summary>
		private Thread thread;

		/// <summary>
		/// Container released in Dispose.
		/// </summary>
		private IContainer components = null;

		private TabControl tabControl1;

		private TabPage tabPage1;

		private Label label6;

		private Button btnOldNamesFileName;

		private TextBox txtOldNamesFileName;

		private Label label1;

		private Button btnRun;

		private ProgressBar progressBar1;

		private Button btnDefaultPath;

		private TextBox txtDefaultPath;

		private Label label2;

		private TabPage tabPage2;

		private Button btnSettings;

		private TabPage tabPage3;

		private Label label4;

		private Label label5;

		private Label label8;

		private Label label9;

		private Label label10;

		private Label label15;

		private PictureBox pictureBox3;

		private Label label16;

		private Button btnNewNamesFileName;

		private TextBox txtNewNamesFileName;

		private Label label17;

		private Button btnLogFileName;

		private Button btnViewLog;

		private TextBox txtLogFileName;

		private Label label20;

		private Label label22;

		private RadioButton rbGB2312;

		private RadioButton rbGBK;

		private RadioButton rbUTF8;

		private Label label26;

		private Panel panel1;

		private PictureBox pictureBox2;
		public FrmMain()
		{
			this.InitializeComponent();
		}
		/// <summary>
		/// The handlers are wired here, after LoadConfig has filled the controls. The
		/// TextBoxDragDrop objects are not stored anywhere.
		/// </summary>
		private void FrmMain_Load(object sender, EventArgs e)
		{
			// Read-only, so the log path comes from the dialog or a drop; the white background
			// stops the box from looking disabled.
			this.txtLogFileName.ReadOnly = true;
			this.txtLogFileName.BackColor = Color.White;
			new TextBoxDragDrop(this.txtDefaultPath, false, null);
			new TextBoxDragDrop(this.txtOldNamesFileName, true, new List<string>
			{
				StringTable.Get(1312)
			});
			new TextBoxDragDrop(this.txtNewNamesFileName, true, new List<string>
			{
				StringTable.Get(1312)
			});
			new TextBoxDragDrop(this.txtLogFileName, true, new List<string>
			{
				StringTable.Get(1312)
			});
			this.LoadConfig();
			base.FormClosing += new FormClosingEventHandler(this.FrmMain_FormClosing);
			this.btnSettings.Click += new EventHandler(this.btnSettings_Click);
			this.btnDefaultPath.Click += new EventHandler(this.btnDefaultPath_Click);
			this.btnOldNamesFileName.Click += new EventHandler(this.btnOldNamesFileName_Click);
			this.btnNewNamesFileName.Click += new EventHandler(this.btnNewNamesFileName_Click);
			this.btnLogFileName.Click += new EventHandler(this.btnLogFileName_Click);
			this.btnViewLog.Click += new EventHandler(this.btnViewLog_Click);
			this.btnRun.Click += new EventHandler(this.btnRun_Click);
		}
		private void btnLogFileName_Click(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = StringTable.Get(29920);
			saveFileDialog.DefaultExt = StringTable.Get(4024);
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				this.txtLogFileName.Text = saveFileDialog.FileName;
			}
		}
		/// <summary>
		/// SaveConfig(false) also requires a usable log path, and a failed check stops the start.
		/// Run disables the controls itself once it is running.
		/// </summary>
		private void btnRun_Click(object sender, EventArgs e)
		{
			if (!this.SaveConfig(false))
			{
				return;
			}
			this.thread = new Thread(new ThreadStart(this.Run));
			this.thread.Start();
		}
		private void btnViewLog_Click(object sender, EventArgs e)
		{
			string logFileName = this.txtLogFileName.Text;
			if (!File.Exists(logFileName))
			{
				MessageBox.Show(StringTable.Get(29958), StringTable.Get(398), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			General.ShellOpen(logFileName);
		}
		private void btnNewNamesFileName_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = StringTable.Get(29920);
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				this.txtNewNamesFileName.Text = openFileDialog.FileName;
			}
		}
		private void btnOldNamesFileName_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = StringTable.Get(29920);
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				this.txtOldNamesFileName.Text = openFileDialog.FileName;
			}
		}
		private void btnDefaultPath_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			string path = this.txtDefaultPath.Text.Trim();
			if (Directory.Exists(path))
			{
				folderBrowserDialog.SelectedPath = path;
			}
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				this.txtDefaultPath.Text = folderBrowserDialog.SelectedPath;
			}
		}
		/// <summary>
		/// SaveConfig(true) skips the log check and keeps the stored log name. The pairs are then
		/// built with the same rules as Run, but written as text instead of being renamed.
		/// </summary>
		private void btnSettings_Click(object sender, EventArgs e)
		{
			if (!this.SaveConfig(true))
			{
				return;
			}
			BAT.FrmMain frmSettings = new BAT.FrmMain();
			if (frmSettings.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			try
			{
				SaveFileDialog saveFileDialog = new SaveFileDialog();
				saveFileDialog.Filter = StringTable.Get(19478);
				saveFileDialog.DefaultExt = StringTable.Get(30000);
				if (saveFileDialog.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				// The finally block re-enables these controls on every exit, including the early
				// returns below.
				foreach (object obj in this.Controls)
				{
					((Control)obj).Enabled = false;
				}
				base.Cursor = Cursors.WaitCursor;
				// Leading backslashes are removed so that a rooted-looking value does not make
				// later Path.Combine calls ignore what comes before it.
				string defaultPath = this.txtDefaultPath.Text.Trim().TrimStart(new char[]
				{
					'\\'
				});
				string oldNamesFileName = this.txtOldNamesFileName.Text.Trim();
				string newNamesFileName = this.txtNewNamesFileName.Text.Trim();
				Encoding encoding = this.GetEncoding();
				List<string> oldNames = FrmMain.GetNameListFromFile(oldNamesFileName, encoding);
				List<string> newNames = FrmMain.GetNameListFromFile(newNamesFileName, encoding);
				if (oldNames.Count == 0)
				{
					MessageBox.Show(StringTable.Get(30010), StringTable.Get(398), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					this.txtOldNamesFileName.Focus();
				}
				else
				{
					if (newNames.Count != 0)
					{
						if (oldNames.Count != newNames.Count)
						{
							MessageBox.Show(StringTable.Get(30130) + oldNames.Count.ToString() + StringTable.Get(30210) + newNames.Count.ToString() + StringTable.Get(3972), StringTable.Get(398), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							return;
						}
						StringBuilder stringBuilder = new StringBuilder();
						string format = StringTable.Get(19518);
						for (int i = 0; i < oldNames.Count; i++)
						{
							string oldName = oldNames[i];
							string newName = newNames[i];
							// Path.Combine returns its second argument when that argument is
							// rooted. Trimming "\a.jpg" to "a.jpg" means a base of "D:\pics" gives
							// "D:\pics\a.jpg".
							oldName = oldName.TrimStart(new char[]
							{
								'\\'
							});
							if (!oldName.Contains(StringTable.Get(30244)))
							{
								oldName = Path.Combine(defaultPath, oldName);
							}
							string line;
							// With WithFullPath off, Path.GetFileName keeps only "a.jpg" from
							// "D:\pics\a.jpg"; {0} and {1} in the format take the old and new
							// names.
							if (frmSettings.WithFullPath)
							{
								line = string.Format(format, oldName, newName);
							}
							else
							{
								line = string.Format(format, Path.GetFileName(oldName), newName);
							}
							stringBuilder.AppendLine(line);
						}
						// The output uses the encoding named by entry 854, which is the same one
						// chosen for rbGB2312, whatever encoding was used to read the input.
						File.WriteAllText(saveFileDialog.FileName, stringBuilder.ToString(), Encoding.GetEncoding(StringTable.Get(854)));
						MessageBox.Show(StringTable.Get(30250), StringTable.Get(398), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						return;
					}
					MessageBox.Show(StringTable.Get(30070), StringTable.Get(398), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					this.txtNewNamesFileName.Focus();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, StringTable.Get(398), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			finally
			{
				foreach (object obj in this.Controls)
				{
					((Control)obj).Enabled = true;
				}
				base.Cursor = Cursors.Default;
			}
		}
		/// <summary>
		/// Falls back to UTF-8 unless rbGBK or rbGB2312 is checked, so it also returns UTF-8 when
		/// no button is checked.
		/// </summary>
		public Encoding GetEncoding()
		{
			Encoding encoding = Encoding.UTF8;
			if (this.rbGBK.Checked)
			{
				encoding = Encoding.GetEncoding(StringTable.Get(4630));
			}
			else if (this.rbGB2312.Checked)
			{
				encoding = Encoding.GetEncoding(StringTable.Get(854));
			}
			return encoding;
		}
		/// <summary>
		/// Lines are trimmed and blank ones are dropped, so pairing is by position among non-blank
		/// lines. For example, "a, blank, b" against "x, y" pairs a→x and b→y. File.ReadAllLines
		/// throws for a missing file, and the callers catch that.
		/// </summary>
		private static List<string> GetNameListFromFile(string path, Encoding enc)
		{
			List<string> list = new List<string>();
			foreach (string line in File.ReadAllLines(path, enc))
			{
				string name = line.Trim();
				if (!(name == ""))
				{
					list.Add(name);
				}
			}
			return list;
		}
		private void LoadConfig()
		{
			ConfigInfo configInfo = this.GetConfigInfo();
			this.txtDefaultPath.Text = configInfo.DefaultPath;
			this.txtOldNamesFileName.Text = configInfo.OldNamesFileName;
			this.txtNewNamesFileName.Text = configInfo.NewNamesFileName;
			this.txtLogFileName.Text = configInfo.LogFileName;
			this.rbGB2312.Checked = configInfo.GB2312;
			this.rbGBK.Checked = configInfo.GBK;
			this.rbUTF8.Checked = configInfo.UTF8;
		}
		/// <summary>
		/// Passes a new ConfigInfo to CfgsHelper.Get and returns its result.
		/// </summary>
		private ConfigInfo GetConfigInfo()
		{
			return CfgsHelper.Get(new ConfigInfo());
		}
		/// <summary>
		/// Aborts the worker, then blocks until it ends, so no Invoke can reach a disposed form.
		/// This is why Run's finally uses BeginInvoke.
		/// </summary>
		private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.thread != null && this.thread.IsAlive)
			{
				this.thread.Abort();
				this.thread.Join();
			}
		}
		/// <summary>
		/// Each failed check throws, and the catch turns that into a message box and a false
		/// result, so callers can just test the bool.
		/// </summary>
		private bool SaveConfig(bool noLog = false)
		{
			try
			{
				string oldNamesFileName = this.txtOldNamesFileName.Text.Trim();
				if (!File.Exists(oldNamesFileName))
				{
					throw new Exception(StringTable.Get(30270));
				}
				string newNamesFileName = this.txtNewNamesFileName.Text.Trim();
				if (!File.Exists(newNamesFileName))
				{
					throw new Exception(StringTable.Get(30296));
				}
				// Lowercasing makes the comparison case-insensitive, because both lists must be
				// separate files.
				if (oldNamesFileName.ToLower() == newNamesFileName.ToLower())
				{
					throw new Exception(StringTable.Get(30322));
				}
				string defaultPath = this.txtDefaultPath.Text.Trim();
				// An empty base folder is allowed; Path.Combine with an empty first part returns
				// the name unchanged.
				if (defaultPath != "" && !Directory.Exists(defaultPath))
				{
					throw new Exception(StringTable.Get(30366));
				}
				string logFileName = "";
				if (!noLog)
				{
					logFileName = this.txtLogFileName.Text.Trim();
					if (logFileName == "")
					{
						throw new Exception(StringTable.Get(30390));
					}
					// A bare name such as "log.txt" gives an empty directory name,
					// Directory.Exists("") is false, and so the path is rejected.
					string directoryName = Path.GetDirectoryName(logFileName);
					if (!Directory.Exists(directoryName))
					{
						throw new Exception(StringTable.Get(30416) + directoryName);
					}
				}
				else
				{
					logFileName = this.GetConfigInfo().LogFileName;
				}
				ConfigInfo obj = new ConfigInfo
				{
					DefaultPath = defaultPath,
					OldNamesFileName = oldNamesFileName,
					NewNamesFileName = newNamesFileName,
					LogFileName = logFileName,
					GB2312 = this.rbGB2312.Checked,
					GBK = this.rbGBK.Checked,
					UTF8 = this.rbUTF8.Checked
				};
				CfgsHelper.Save(obj);
				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, StringTable.Get(398), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}
		}
		/// <summary>
		/// Runs on the worker thread. Every control access goes through Invoke, and the values read
		/// are copied into captured locals.
		/// </summary>
		private void Run()
		{
			// A ThreadAbortException from closing ends the run without a message. Any other
			// exception is shown through Invoke.
			try
			{
				string logFileName = null, defaultPath = null, newNamesFileName = null, oldNamesFileName = null;
				Encoding encoding = null;
				Invoke((MethodInvoker)delegate
				{
					foreach (object obj in this.Controls)
					{
						((Control)obj).Enabled = false;
					}
					this.progressBar1.Enabled = true;
					base.Cursor = Cursors.WaitCursor;
					logFileName = this.txtLogFileName.Text.Trim();
				});
				// Removes the previous log before any record of this run is written.
				if (File.Exists(logFileName))
				{
					File.Delete(logFileName);
				}
				Invoke((MethodInvoker)delegate
				{
					defaultPath = this.txtDefaultPath.Text.Trim().TrimStart(new char[]
					{
						'\\'
					});
					newNamesFileName = this.txtNewNamesFileName.Text.Trim();
					oldNamesFileName = this.txtOldNamesFileName.Text.Trim();
					encoding = this.GetEncoding();
				});
				List<string> oldNames = FrmMain.GetNameListFromFile(oldNamesFileName, encoding);
				List<string> newNames = FrmMain.GetNameListFromFile(newNamesFileName, encoding);
				if (oldNames.Count == 0)
				{
					Invoke((MethodInvoker)delegate
					{
						MessageBox.Show(StringTable.Get(30010), StringTable.Get(398), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						this.txtOldNamesFileName.Focus();
					});
				}
				else
				{
					if (newNames.Count != 0)
					{
						if (oldNames.Count != newNames.Count)
						{
							Invoke((MethodInvoker)delegate { MessageBox.Show(StringTable.Get(30130) + oldNames.Count.ToString() + StringTable.Get(30210) + newNames.Count.ToString() + StringTable.Get(3972), StringTable.Get(398), MessageBoxButtons.OK, MessageBoxIcon.Exclamation); });
							return;
						}
						// Maximum equals the pair count, and Value is raised once before each
						// pair. With 3 pairs it goes 1, 2, 3 and ends full.
						Invoke((MethodInvoker)delegate
						{
							this.progressBar1.Minimum = 0;
							this.progressBar1.Maximum = oldNames.Count;
							this.progressBar1.Value = 0;
						});
						Computer computer = new Computer();
						int succeeded = 0;
						int failed = 0;
						// Each pair ends in exactly one log record and adds to either succeeded or
						// failed. Per-item exceptions are caught inside, so one failure does not
						// stop the loop.
						for (int i = 0; i < oldNames.Count; i++)
						{
							Invoke((MethodInvoker)delegate { this.progressBar1.Value++; });
							string oldName = oldNames[i];
							string newName = newNames[i];
							oldName = oldName.TrimStart(new char[]
							{
								'\\'
							});
							// Only names that do not contain entry 30244 get the base folder
							// placed in front of them.
							if (!oldName.Contains(StringTable.Get(30244)))
							{
								oldName = Path.Combine(defaultPath, oldName);
							}
							try
							{
								if (!File.Exists(oldName) && !Directory.Exists(oldName))
								{
									LogMgr.Record(logFileName, StringTable.Get(30448), StringTable.Get(30456), oldName, newName);
									failed++;
								}
								else if (Spirit.Utils.Common.General.IsDirectory(oldName))
								{
									if (!Directory.Exists(oldName))
									{
										LogMgr.Record(logFileName, StringTable.Get(30448), StringTable.Get(30476), oldName, newName);
										failed++;
									}
									else
									{
										// The VisualBasic FileSystem rename takes a plain new
										// name, not a path. If newName contains path information
										// it throws, and the catch below logs that as a failure.
										computer.FileSystem.RenameDirectory(oldName, newName);
										LogMgr.Record(logFileName, StringTable.Get(30490), StringTable.Get(14180), oldName, newName);
										succeeded++;
									}
								}
								else if (!File.Exists(oldName))
								{
									LogMgr.Record(logFileName, StringTable.Get(30448), StringTable.Get(30498), oldName, newName);
									failed++;
								}
								else
								{
									computer.FileSystem.RenameFile(oldName, newName);
									LogMgr.Record(logFileName, StringTable.Get(30490), StringTable.Get(14180), oldName, newName);
									succeeded++;
								}
							}
							catch (Exception ex)
							{
								LogMgr.Record(logFileName, StringTable.Get(30448), ex.Message, oldName, newName);
								failed++;
							}
						}
						// The totals are filled into entry 30512 as {0} succeeded and {1} failed.
						Invoke((MethodInvoker)delegate { MessageBox.Show(string.Format(StringTable.Get(30512), succeeded, failed), StringTable.Get(398), MessageBoxButtons.OK, MessageBoxIcon.Asterisk); });
						return;
					}
					Invoke((MethodInvoker)delegate
					{
						MessageBox.Show(StringTable.Get(30070), StringTable.Get(398), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						this.txtNewNamesFileName.Focus();
					});
				}
			}
			catch (ThreadAbortException)
			{
			}
			catch (Exception ex)
			{
				Invoke((MethodInvoker)delegate { MessageBox.Show(ex.Message, StringTable.Get(398), MessageBoxButtons.OK, MessageBoxIcon.Exclamation); });
			}
			finally
			{
				// BeginInvoke queues the reset without waiting. If it waited, a worker finishing
				// while the UI thread is blocked in Join during closing could never return.
				BeginInvoke((MethodInvoker)delegate
				{
					foreach (object obj in this.Controls)
					{
						((Control)obj).Enabled = true;
					}
					base.Cursor = Cursors.Default;
				});
			}
		}
		/// <summary>
		/// Releases the designer components when disposing, then lets the base form clean up.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Designer layout: the first tab holds all the inputs, the log controls, the progress bar
		/// and the buttons. The other two tabs show text and images. Only Load is wired here; the
		/// remaining handlers are attached in FrmMain_Load.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FrmMain));
			this.tabControl1 = new TabControl();
			this.tabPage1 = new TabPage();
			this.label26 = new Label();
			this.label22 = new Label();
			this.rbGB2312 = new RadioButton();
			this.rbGBK = new RadioButton();
			this.rbUTF8 = new RadioButton();
			this.btnViewLog = new Button();
			this.label20 = new Label();
			this.btnLogFileName = new Button();
			this.txtLogFileName = new TextBox();
			this.label17 = new Label();
			this.btnNewNamesFileName = new Button();
			this.txtNewNamesFileName = new TextBox();
			this.label16 = new Label();
			this.btnSettings = new Button();
			this.label6 = new Label();
			this.btnOldNamesFileName = new Button();
			this.txtOldNamesFileName = new TextBox();
			this.label1 = new Label();
			this.btnRun = new Button();
			this.progressBar1 = new ProgressBar();
			this.btnDefaultPath = new Button();
			this.txtDefaultPath = new TextBox();
			this.label2 = new Label();
			this.tabPage2 = new TabPage();
			this.pictureBox3 = new PictureBox();
			this.label15 = new Label();
			this.label4 = new Label();
			this.label5 = new Label();
			this.label8 = new Label();
			this.label9 = new Label();
			this.label10 = new Label();
			this.tabPage3 = new TabPage();
			this.panel1 = new Panel();
			this.pictureBox2 = new PictureBox();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			((ISupportInitialize)this.pictureBox3).BeginInit();
			this.tabPage3.SuspendLayout();
			this.panel1.SuspendLayout();
			((ISupportInitialize)this.pictureBox2).BeginInit();
			base.SuspendLayout();
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Dock = DockStyle.Fill;
			this.tabControl1.Location = new Point(10, 10);
			this.tabControl1.Name = StringTable.Get(29286);
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new Size(736, 432);
			this.tabControl1.TabIndex = 0;
			this.tabPage1.Controls.Add(this.label26);
			this.tabPage1.Controls.Add(this.label22);
			this.tabPage1.Controls.Add(this.rbGB2312);
			this.tabPage1.Controls.Add(this.rbGBK);
			this.tabPage1.Controls.Add(this.rbUTF8);
			this.tabPage1.Controls.Add(this.btnViewLog);
			this.tabPage1.Controls.Add(this.label20);
			this.tabPage1.Controls.Add(this.btnLogFileName);
			this.tabPage1.Controls.Add(this.txtLogFileName);
			this.tabPage1.Controls.Add(this.label17);
			this.tabPage1.Controls.Add(this.btnNewNamesFileName);
			this.tabPage1.Controls.Add(this.txtNewNamesFileName);
			this.tabPage1.Controls.Add(this.label16);
			this.tabPage1.Controls.Add(this.btnSettings);
			this.tabPage1.Controls.Add(this.label6);
			this.tabPage1.Controls.Add(this.btnOldNamesFileName);
			this.tabPage1.Controls.Add(this.txtOldNamesFileName);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.btnRun);
			this.tabPage1.Controls.Add(this.progressBar1);
			this.tabPage1.Controls.Add(this.btnDefaultPath);
			this.tabPage1.Controls.Add(this.txtDefaultPath);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Location = new Point(4, 22);
			this.tabPage1.Name = StringTable.Get(29312);
			this.tabPage1.Padding = new Padding(3);
			this.tabPage1.Size = new Size(728, 406);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = StringTable.Get(30566);
			this.tabPage1.UseVisualStyleBackColor = true;
			this.label26.AutoSize = true;
			this.label26.ForeColor = SystemColors.ControlDarkDark;
			this.label26.Location = new Point(113, 294);
			this.label26.Name = StringTable.Get(5188);
			this.label26.Size = new Size(479, 12);
			this.label26.TabIndex = 88;
			this.label26.Text = StringTable.Get(30578);
			this.label22.AutoSize = true;
			this.label22.Location = new Point(55, 267);
			this.label22.Name = StringTable.Get(3714);
			this.label22.Size = new Size(53, 12);
			this.label22.TabIndex = 87;
			this.label22.Text = StringTable.Get(4276);
			this.rbGB2312.AutoSize = true;
			this.rbGB2312.Location = new Point(235, 265);
			this.rbGB2312.Name = StringTable.Get(4236);
			this.rbGB2312.Size = new Size(59, 16);
			this.rbGB2312.TabIndex = 10;
			this.rbGB2312.TabStop = true;
			this.rbGB2312.Text = StringTable.Get(4260);
			this.rbGB2312.UseVisualStyleBackColor = true;
			this.rbGBK.AutoSize = true;
			this.rbGBK.Location = new Point(181, 265);
			this.rbGBK.Name = StringTable.Get(4208);
			this.rbGBK.Size = new Size(41, 16);
			this.rbGBK.TabIndex = 9;
			this.rbGBK.TabStop = true;
			this.rbGBK.Text = StringTable.Get(4226);
			this.rbGBK.UseVisualStyleBackColor = true;
			this.rbUTF8.AutoSize = true;
			this.rbUTF8.Location = new Point(115, 265);
			this.rbUTF8.Name = StringTable.Get(4174);
			this.rbUTF8.Size = new Size(53, 16);
			this.rbUTF8.TabIndex = 8;
			this.rbUTF8.TabStop = true;
			this.rbUTF8.Text = StringTable.Get(4194);
			this.rbUTF8.UseVisualStyleBackColor = true;
			this.btnViewLog.Location = new Point(525, 337);
			this.btnViewLog.Name = StringTable.Get(30680);
			this.btnViewLog.Size = new Size(75, 23);
			this.btnViewLog.TabIndex = 11;
			this.btnViewLog.Text = StringTable.Get(30704);
			this.btnViewLog.UseVisualStyleBackColor = true;
			this.label20.AutoSize = true;
			this.label20.Font = new Font(StringTable.Get(3702), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label20.ForeColor = SystemColors.ControlDarkDark;
			this.label20.Location = new Point(112, 223);
			this.label20.Name = StringTable.Get(4676);
			this.label20.Size = new Size(488, 17);
			this.label20.TabIndex = 82;
			this.label20.Text = StringTable.Get(30716);
			this.btnLogFileName.Location = new Point(606, 195);
			this.btnLogFileName.Name = StringTable.Get(30800);
			this.btnLogFileName.Size = new Size(75, 23);
			this.btnLogFileName.TabIndex = 7;
			this.btnLogFileName.Text = StringTable.Get(4594);
			this.btnLogFileName.UseVisualStyleBackColor = true;
			this.txtLogFileName.Location = new Point(112, 197);
			this.txtLogFileName.Name = StringTable.Get(30832);
			this.txtLogFileName.Size = new Size(488, 21);
			this.txtLogFileName.TabIndex = 6;
			this.label17.AutoSize = true;
			this.label17.Location = new Point(55, 201);
			this.label17.Name = StringTable.Get(4514);
			this.label17.Size = new Size(53, 12);
			this.label17.TabIndex = 79;
			this.label17.Text = StringTable.Get(30864);
			this.btnNewNamesFileName.Location = new Point(606, 82);
			this.btnNewNamesFileName.Name = StringTable.Get(30876);
			this.btnNewNamesFileName.Size = new Size(75, 23);
			this.btnNewNamesFileName.TabIndex = 3;
			this.btnNewNamesFileName.Text = StringTable.Get(4594);
			this.btnNewNamesFileName.UseVisualStyleBackColor = true;
			this.txtNewNamesFileName.Location = new Point(112, 83);
			this.txtNewNamesFileName.Name = StringTable.Get(30918);
			this.txtNewNamesFileName.Size = new Size(488, 21);
			this.txtNewNamesFileName.TabIndex = 2;
			this.label16.AutoSize = true;
			this.label16.ForeColor = SystemColors.ControlText;
			this.label16.Location = new Point(43, 87);
			this.label16.Name = StringTable.Get(3568);
			this.label16.Size = new Size(65, 12);
			this.label16.TabIndex = 43;
			this.label16.Text = StringTable.Get(30960);
			this.btnSettings.Location = new Point(606, 337);
			this.btnSettings.Name = StringTable.Get(30974);
			this.btnSettings.Size = new Size(75, 23);
			this.btnSettings.TabIndex = 12;
			this.btnSettings.Text = StringTable.Get(6344);
			this.btnSettings.UseVisualStyleBackColor = true;
			this.label6.AutoSize = true;
			this.label6.Font = new Font(StringTable.Get(3702), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label6.ForeColor = SystemColors.ControlDarkDark;
			this.label6.Location = new Point(112, 155);
			this.label6.Name = StringTable.Get(3336);
			this.label6.Size = new Size(400, 17);
			this.label6.TabIndex = 32;
			this.label6.Text = StringTable.Get(31002);
			this.btnOldNamesFileName.Location = new Point(606, 33);
			this.btnOldNamesFileName.Name = StringTable.Get(31076);
			this.btnOldNamesFileName.Size = new Size(75, 23);
			this.btnOldNamesFileName.TabIndex = 1;
			this.btnOldNamesFileName.Text = StringTable.Get(4594);
			this.btnOldNamesFileName.UseVisualStyleBackColor = true;
			this.txtOldNamesFileName.Location = new Point(112, 35);
			this.txtOldNamesFileName.Name = StringTable.Get(31118);
			this.txtOldNamesFileName.Size = new Size(488, 21);
			this.txtOldNamesFileName.TabIndex = 0;
			this.label1.AutoSize = true;
			this.label1.ForeColor = SystemColors.ControlText;
			this.label1.Location = new Point(43, 39);
			this.label1.Name = StringTable.Get(3258);
			this.label1.Size = new Size(65, 12);
			this.label1.TabIndex = 29;
			this.label1.Text = StringTable.Get(31160);
			this.btnRun.Location = new Point(606, 366);
			this.btnRun.Name = StringTable.Get(31174);
			this.btnRun.Size = new Size(75, 23);
			this.btnRun.TabIndex = 13;
			this.btnRun.Text = StringTable.Get(31198);
			this.btnRun.UseVisualStyleBackColor = true;
			this.progressBar1.Location = new Point(112, 368);
			this.progressBar1.Name = StringTable.Get(31210);
			this.progressBar1.Size = new Size(488, 18);
			this.progressBar1.TabIndex = 27;
			this.btnDefaultPath.Location = new Point(606, 130);
			this.btnDefaultPath.Name = StringTable.Get(31222);
			this.btnDefaultPath.Size = new Size(75, 23);
			this.btnDefaultPath.TabIndex = 5;
			this.btnDefaultPath.Text = StringTable.Get(4594);
			this.btnDefaultPath.UseVisualStyleBackColor = true;
			this.txtDefaultPath.Location = new Point(112, 131);
			this.txtDefaultPath.Name = StringTable.Get(31254);
			this.txtDefaultPath.Size = new Size(488, 21);
			this.txtDefaultPath.TabIndex = 4;
			this.label2.AutoSize = true;
			this.label2.ForeColor = SystemColors.ControlText;
			this.label2.Location = new Point(55, 135);
			this.label2.Name = StringTable.Get(70);
			this.label2.Size = new Size(53, 12);
			this.label2.TabIndex = 24;
			this.label2.Text = StringTable.Get(31286);
			this.tabPage2.Controls.Add(this.pictureBox3);
			this.tabPage2.Controls.Add(this.label15);
			this.tabPage2.Controls.Add(this.label4);
			this.tabPage2.Controls.Add(this.label5);
			this.tabPage2.Controls.Add(this.label8);
			this.tabPage2.Controls.Add(this.label9);
			this.tabPage2.Controls.Add(this.label10);
			this.tabPage2.Location = new Point(4, 22);
			this.tabPage2.Name = StringTable.Get(31298);
			this.tabPage2.Padding = new Padding(10);
			this.tabPage2.Size = new Size(728, 406);
			this.tabPage2.TabIndex = 2;
			this.tabPage2.Text = StringTable.Get(31318);
			this.tabPage2.UseVisualStyleBackColor = true;
			this.pictureBox3.BorderStyle = BorderStyle.FixedSingle;
			this.pictureBox3.Image = (Image)componentResourceManager.GetObject(StringTable.Get(3818));
			this.pictureBox3.Location = new Point(67, 239);
			this.pictureBox3.Name = StringTable.Get(3856);
			this.pictureBox3.Size = new Size(556, 121);
			this.pictureBox3.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pictureBox3.TabIndex = 39;
			this.pictureBox3.TabStop = false;
			this.label15.AutoSize = true;
			this.label15.Font = new Font(StringTable.Get(3702), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label15.ForeColor = SystemColors.ControlDarkDark;
			this.label15.Location = new Point(64, 205);
			this.label15.Name = StringTable.Get(31330);
			this.label15.Size = new Size(529, 17);
			this.label15.TabIndex = 38;
			this.label15.Text = StringTable.Get(31348);
			this.label4.AutoSize = true;
			this.label4.Font = new Font(StringTable.Get(3702), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label4.ForeColor = SystemColors.ControlDarkDark;
			this.label4.Location = new Point(64, 30);
			this.label4.Name = StringTable.Get(29346);
			this.label4.Size = new Size(531, 17);
			this.label4.TabIndex = 37;
			this.label4.Text = StringTable.Get(31444);
			this.label5.AutoSize = true;
			this.label5.Font = new Font(StringTable.Get(3702), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label5.ForeColor = SystemColors.ControlDarkDark;
			this.label5.Location = new Point(64, 170);
			this.label5.Name = StringTable.Get(29436);
			this.label5.Size = new Size(339, 17);
			this.label5.TabIndex = 36;
			this.label5.Text = StringTable.Get(31536);
			this.label8.AutoSize = true;
			this.label8.Font = new Font(StringTable.Get(3702), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label8.ForeColor = SystemColors.ControlDarkDark;
			this.label8.Location = new Point(64, 135);
			this.label8.Name = StringTable.Get(29466);
			this.label8.Size = new Size(327, 17);
			this.label8.TabIndex = 35;
			this.label8.Text = StringTable.Get(31596);
			this.label9.AutoSize = true;
			this.label9.Font = new Font(StringTable.Get(3702), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label9.ForeColor = SystemColors.ControlDarkDark;
			this.label9.Location = new Point(64, 100);
			this.label9.Name = StringTable.Get(29520);
			this.label9.Size = new Size(375, 17);
			this.label9.TabIndex = 34;
			this.label9.Text = StringTable.Get(31654);
			this.label10.AutoSize = true;
			this.label10.Font = new Font(StringTable.Get(3702), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label10.ForeColor = SystemColors.ControlDarkDark;
			this.label10.Location = new Point(64, 65);
			this.label10.Name = StringTable.Get(20370);
			this.label10.Size = new Size(375, 17);
			this.label10.TabIndex = 33;
			this.label10.Text = StringTable.Get(31720);
			this.tabPage3.Controls.Add(this.panel1);
			this.tabPage3.Location = new Point(4, 22);
			this.tabPage3.Name = StringTable.Get(29658);
			this.tabPage3.Padding = new Padding(3);
			this.tabPage3.Size = new Size(728, 406);
			this.tabPage3.TabIndex = 1;
			this.tabPage3.Text = StringTable.Get(31786);
			this.tabPage3.UseVisualStyleBackColor = true;
			this.panel1.AutoScroll = true;
			this.panel1.Controls.Add(this.pictureBox2);
			this.panel1.Dock = DockStyle.Fill;
			this.panel1.Location = new Point(3, 3);
			this.panel1.Name = StringTable.Get(31798);
			this.panel1.Padding = new Padding(5);
			this.panel1.Size = new Size(722, 400);
			this.panel1.TabIndex = 0;
			this.pictureBox2.BackColor = Color.White;
			this.pictureBox2.Dock = DockStyle.Top;
			this.pictureBox2.Image = (Image)componentResourceManager.GetObject(StringTable.Get(3504));
			this.pictureBox2.Location = new Point(5, 5);
			this.pictureBox2.Name = StringTable.Get(3542);
			this.pictureBox2.Size = new Size(695, 1012);
			this.pictureBox2.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pictureBox2.TabIndex = 4;
			this.pictureBox2.TabStop = false;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(756, 452);
			base.Controls.Add(this.tabControl1);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = StringTable.Get(3882);
			base.Padding = new Padding(10);
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = StringTable.Get(31820);
			base.Load += new EventHandler(this.FrmMain_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			((ISupportInitialize)this.pictureBox3).EndInit();
			this.tabPage3.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((ISupportInitialize)this.pictureBox2).EndInit();
			base.ResumeLayout(false);
		}
	}
}
