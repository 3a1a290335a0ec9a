/*
 * Renames the folders that hold each file listed in a DataTable, up to three levels: the
 * containing folder, its parent and its grandparent. Each level's new name comes from a pattern
 * typed by the user, with {A}, {B} and {C} for those folder names, {D} for the file name without
 * extension and {E} for the extension. The OK click checks the inputs, saves them through
 * CfgsHelper and starts DoRename on a worker thread. That thread reads the patterns on the UI
 * thread, renames through RenameFolder and logs each result.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic.Devices;
using Spirit.Utils.Common;

namespace Spirit.Funcs.RenameByFileName
{
	public class FrmMain : Form
	{
		/// <summary>
		/// Rows must carry a string path in the General.FileName column; DoRename casts it, and a
		/// failed cast ends the whole run in the general catch.
		/// </summary>
		private DataTable dt = null;

		/// <summary>
		/// Worker thread running DoRename; FrmMain_FormClosing aborts and joins it if it is still
		/// alive.
		/// </summary>
		private Thread renameThread = null;

		private Computer my = new Computer();

		private IContainer components;

		private Label label_Four;

		private TextBox textBox_Folder1;

		private Button button_OK;

		private Label label_One;

		private Label label_Nine;

		private Label label_Two;

		private Label label_Three;

		private Label label_Six;

		private Label label_Five;

		private Label label_Zero;

		private Label label_Eight;

		private Label label_Seven;

		private Label label_Ten;

		private PictureBox pictureBox_Rule;

		private Button button_Exit;

		private TextBox textBox_Folder2;

		private Label label_Leader;

		private TextBox textBox_Folder3;

		private Label label_Loser;

		private ProgressBar pgBar;

		private TextBox textBox_LogFileName;

		private Label label_Result;

		private Button button_Zero;

		private Button button_One;

		private Label label_Tip;

		public FrmMain(DataTable dataTable)
		{

            dt = dataTable;
			InitializeComponent();
		}

		private void FrmMain_Load(object sender, EventArgs e)
		{
			base.FormClosing += new FormClosingEventHandler(FrmMain_FormClosing);
			base.AcceptButton = button_OK;
			base.CancelButton = button_Exit;
			ConfigInfo configInfo = CfgsHelper.Get(new ConfigInfo());

			textBox_Folder1.Text = configInfo.Folder1;
			textBox_Folder2.Text = configInfo.Folder2;
			textBox_Folder3.Text = configInfo.Folder3;
			textBox_LogFileName.Text = configInfo.LogFileName;
		}

		private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Abort raises ThreadAbortException inside DoRename, which swallows it, and Join waits
			// until its finally block has run.
			if (renameThread != null && renameThread.IsAlive)
			{
				renameThread.Abort();
				renameThread.Join();
			}
		}

		private void button_OK_Click(object sender, EventArgs e)
		{
			if (textBox_Folder1.Text.Trim() == "")
			{
				MessageBox.Show("请输入当前文件夹！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			if (textBox_Folder2.Text.Trim() == "")
			{
				MessageBox.Show("请输入上级文件夹！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			if (textBox_Folder3.Text.Trim() == "")
			{
				MessageBox.Show("请输入上上级文件夹！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// A bare name such as "log.txt" gives an empty directory name, which Directory.Exists
			// rejects, so the log path must include an existing folder.
			string logFileName = textBox_LogFileName.Text.Trim();
			if (logFileName == "" || !Directory.Exists(Path.GetDirectoryName(logFileName)))
			{
				MessageBox.Show("请输入日志文件存放路径！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			ConfigInfo model = new ConfigInfo
			{
				Folder1 = textBox_Folder1.Text.Trim(),
				Folder2 = textBox_Folder2.Text.Trim(),
				Folder3 = textBox_Folder3.Text.Trim(),
				LogFileName = textBox_LogFileName.Text.Trim()
			};
			CfgsHelper.Save(model);
			renameThread = new Thread(DoRename);
			renameThread.Start();
		}

		private void DoRename()
		{
			string folder1 = null, folder2 = null, folder3 = null, logFileName = null;
			// Invoke blocks until the delegate finishes, so the four locals are filled before the
			// worker reads them. Disabling every control also keeps OK from starting a second run.
			Invoke((MethodInvoker)delegate
			{
				foreach (Control control in base.Controls)
				{
					control.Enabled = false;
				}
				base.Cursor = Cursors.WaitCursor;
				pgBar.Enabled = true;
				pgBar.Minimum = 0;
				pgBar.Maximum = dt.Rows.Count;
				pgBar.Value = 0;
				folder1 = textBox_Folder1.Text.Trim();
				folder2 = textBox_Folder2.Text.Trim();
				folder3 = textBox_Folder3.Text.Trim();
				logFileName = textBox_LogFileName.Text.Trim();
			});
			try
			{
				// Deleting the old log first means each run's log holds only that run's entries.
				if (File.Exists(logFileName))
				{
					File.Delete(logFileName);
				}
				foreach (DataRow row in dt.Rows)
				{
					string filePath = (string)row[General.FileName];
					string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(filePath);
					string extension = Path.GetExtension(filePath);
					DirectoryInfo directoryInfo = new DirectoryInfo(Path.GetDirectoryName(new FileInfo(filePath).FullName));
					DirectoryInfo parent = directoryInfo.Parent;
					DirectoryInfo grandparent = null;
					if (parent != null)
					{
						grandparent = parent.Parent;
					}
					string folderNameA = GetLevelFolderName(filePath, 1);
					string folderNameB = GetLevelFolderName(filePath, 2);
					string folderNameC = GetLevelFolderName(filePath, 3);
					// The bar advances before any skip, so it reaches Maximum (the row count) even
					// when rows are skipped.
					Invoke((MethodInvoker)delegate { pgBar.Value++; });
					// An empty pattern or a pattern equal to its own level's placeholder leaves
					// that folder's name unchanged.
					if (folder1 != "" && folder1 != "{A}")
					{
						if (directoryInfo == null)
						{
							continue;
						}
						if (!directoryInfo.Exists)
						{
							LogManager.Write(logFileName, "Error", "原文件夹：" + directoryInfo.FullName + "路径不存在", FileMode.Append);
							// This continue also skips the parent and grandparent for this row.
							// After a folder is renamed, later rows that still hold the old path
							// reach this branch and log an error.
							continue;
						}
						string newFolderName1 = GetNewFileName(folder1, folderNameA, folderNameB, folderNameC, fileNameWithoutExtension, extension);
						// The child is renamed before its parent and grandparent, because renaming
						// a child leaves the parent and grandparent paths captured above valid.
						RenameFolder(directoryInfo.FullName, newFolderName1, logFileName);
					}
					if (folder2 != "" && folder2 != "{B}")
					{
						if (parent == null)
						{
							continue;
						}
						if (!parent.Exists)
						{
							LogManager.Write(logFileName, "Error", "原文件夹：" + parent.FullName + "路径不存在", FileMode.Append);
							continue;
						}
						string newFolderName2 = GetNewFileName(folder2, folderNameA, folderNameB, folderNameC, fileNameWithoutExtension, extension);
						RenameFolder(parent.FullName, newFolderName2, logFileName);
					}
					// Skips the grandparent when the pattern is empty, equals "{C}", or the folder
					// has no grandparent.
					if (!(folder3 != "") || !(folder3 != "{C}") || grandparent == null)
					{
						continue;
					}
					if (!grandparent.Exists)
					{
						LogManager.Write(logFileName, "Error", "原文件夹：" + grandparent.FullName + "路径不存在", FileMode.Append);
						continue;
					}
					string newFolderName3 = GetNewFileName(folder3, folderNameA, folderNameB, folderNameC, fileNameWithoutExtension, extension);
					RenameFolder(grandparent.FullName, newFolderName3, logFileName);
				}
				Invoke((MethodInvoker)delegate { MessageBox.Show("处理完毕！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); });
			}
			catch (ThreadAbortException)
			{
			}
			catch (Exception ex)
			{
				// Any other exception, such as a failed log delete, ends the remaining rows and
				// shows its message.
				Invoke((MethodInvoker)delegate { MessageBox.Show(ex.Message, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); });
			}
			finally
			{
				// BeginInvoke queues the re-enable without waiting for the UI thread.
				BeginInvoke((MethodInvoker)delegate
				{
					foreach (Control control in base.Controls)
					{
						control.Enabled = true;
					}
					base.Cursor = Cursors.Default;
				});
			}
		}

		/// <summary>
		/// RenameDirectory takes a bare new name, not a path. Its exceptions are logged, so one
		/// failed folder does not stop the loop.
		/// </summary>
		private void RenameFolder(string oldFolder, string newFolder, string logFile)
		{
			try
			{
				if (!Directory.Exists(oldFolder))
				{
					LogManager.Write(logFile, "Error", "原文件夹：" + oldFolder + "——>新文件夹：" + newFolder + "路径不存在", FileMode.Append);
				}
				else
				{
					my.FileSystem.RenameDirectory(oldFolder, newFolder);
					LogManager.Write(logFile, "OK", "原文件夹：" + oldFolder + "——>新文件夹：" + newFolder, FileMode.Append);
				}
			}
			catch (Exception ex)
			{
				LogManager.Write(logFile, "出错", ex.Message + "：原文件夹：" + oldFolder + "——>新文件夹：" + newFolder, FileMode.Append);
			}
		}

		/// <summary>
		/// For "C:\a\b\c\f.txt" the root "C:\" is removed, leaving [a, b, c]. Levels 1, 2 and 3
		/// give c, b and a; level 4, or a file at the root, gives "".
		/// </summary>
		private static string GetLevelFolderName(string fn, int level)
		{
			string[] array = Path.GetDirectoryName(fn).Substring(Path.GetPathRoot(fn).Length).Split(new char[1] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries);
			if (level > array.Length)
			{
				return "";
			}
			return array[array.Length - level];
		}

		/// <summary>
		/// The replacements run in order, so a folder name that itself contains "{D}" is replaced
		/// again. Pattern "{D}-{A}" for "docs\report.pdf" gives "report-docs", and {E} keeps the
		/// dot (".pdf").
		/// </summary>
		private static string GetNewFileName(string pattern, string folderNameA, string folderNameB, string folderNameC, string fileNameWithoutExtension, string extension)
		{
			return pattern.Replace("{A}", folderNameA).Replace("{B}", folderNameB).Replace("{C}", folderNameC).Replace("{D}", fileNameWithoutExtension)
				.Replace("{E}", extension);
		}

		private void button_Browse_Click(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = "文本文档（*.txt）|*.txt";
			saveFileDialog.DefaultExt = "txt";
			saveFileDialog.RestoreDirectory = true;
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				textBox_LogFileName.Text = saveFileDialog.FileName;
			}
		}

		private void button_Open_Click(object sender, EventArgs e)
		{
			string logFileName = textBox_LogFileName.Text;
			if (!File.Exists(logFileName))
			{
				MessageBox.Show("请输入正确的日志文件-1！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else
			{
				General.ShellOpen(logFileName);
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

		/// <summary>
		/// The default pattern texts "{A}", "{B}" and "{C}" match the no-rename case in DoRename.
		/// Some controls' Name strings differ from their field names.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Spirit.Funcs.RenameByFileName.FrmMain));
            this.label_Four = new System.Windows.Forms.Label();
            this.textBox_Folder1 = new System.Windows.Forms.TextBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.label_One = new System.Windows.Forms.Label();
            this.label_Nine = new System.Windows.Forms.Label();
            this.label_Two = new System.Windows.Forms.Label();
            this.label_Three = new System.Windows.Forms.Label();
            this.label_Six = new System.Windows.Forms.Label();
            this.label_Five = new System.Windows.Forms.Label();
            this.label_Zero = new System.Windows.Forms.Label();
            this.label_Eight = new System.Windows.Forms.Label();
            this.label_Seven = new System.Windows.Forms.Label();
            this.label_Ten = new System.Windows.Forms.Label();
            this.pictureBox_Rule = new System.Windows.Forms.PictureBox();
            this.button_Exit = new System.Windows.Forms.Button();
            this.textBox_Folder2 = new System.Windows.Forms.TextBox();
            this.label_Leader = new System.Windows.Forms.Label();
            this.textBox_Folder3 = new System.Windows.Forms.TextBox();
            this.label_Loser = new System.Windows.Forms.Label();
            this.pgBar = new System.Windows.Forms.ProgressBar();
            this.textBox_LogFileName = new System.Windows.Forms.TextBox();
            this.label_Result = new System.Windows.Forms.Label();
            this.button_Zero = new System.Windows.Forms.Button();
            this.button_One = new System.Windows.Forms.Button();
            this.label_Tip = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Rule)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Four
            // 
            this.label_Four.AutoSize = true;
            this.label_Four.Location = new System.Drawing.Point(18, 21);
            this.label_Four.Name = "label_Four";
            this.label_Four.Size = new System.Drawing.Size(89, 12);
            this.label_Four.TabIndex = 0;
            this.label_Four.Text = "当前文件夹名称";
            // 
            // textBox_Four
            // 
            this.textBox_Folder1.Location = new System.Drawing.Point(111, 18);
            this.textBox_Folder1.Name = "textBox_Four";
            this.textBox_Folder1.Size = new System.Drawing.Size(532, 21);
            this.textBox_Folder1.TabIndex = 1;
            this.textBox_Folder1.Text = "{A}";
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(487, 518);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 2;
            this.button_OK.Text = "确定";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // label_One
            // 
            this.label_One.AutoSize = true;
            this.label_One.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label_One.Location = new System.Drawing.Point(404, 174);
            this.label_One.Name = "label_One";
            this.label_One.Size = new System.Drawing.Size(197, 12);
            this.label_One.TabIndex = 4;
            this.label_One.Text = "{A}:文件夹（当前文件夹）名称";
            // 
            // label_Nine
            // 
            this.label_Nine.AutoSize = true;
            this.label_Nine.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label_Nine.Location = new System.Drawing.Point(404, 228);
            this.label_Nine.Name = "label_Nine";
            this.label_Nine.Size = new System.Drawing.Size(113, 12);
            this.label_Nine.TabIndex = 6;
            this.label_Nine.Text = "{C}:三级文件夹名称";
            // 
            // label_Two
            // 
            this.label_Two.AutoSize = true;
            this.label_Two.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label_Two.Location = new System.Drawing.Point(404, 201);
            this.label_Two.Name = "label_Two";
            this.label_Two.Size = new System.Drawing.Size(137, 12);
            this.label_Two.TabIndex = 5;
            this.label_Two.Text = "{B}:二级文件夹名称 *";
            // 
            // label_Three
            // 
            this.label_Three.AutoSize = true;
            this.label_Three.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label_Three.Location = new System.Drawing.Point(404, 255);
            this.label_Three.Name = "label_Three";
            this.label_Three.Size = new System.Drawing.Size(113, 12);
            this.label_Three.TabIndex = 7;
            this.label_Three.Text = "{D}:原文件标准名";
            // 
            // label_Six
            // 
            this.label_Six.AutoSize = true;
            this.label_Six.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label_Six.Location = new System.Drawing.Point(404, 282);
            this.label_Six.Name = "label_Six";
            this.label_Six.Size = new System.Drawing.Size(113, 12);
            this.label_Six.TabIndex = 8;
            this.label_Six.Text = "{E}:原文件标准后缀";
            // 
            // label_Five
            // 
            this.label_Five.AutoSize = true;
            this.label_Five.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_Five.Location = new System.Drawing.Point(359, 174);
            this.label_Five.Name = "label_Five";
            this.label_Five.Size = new System.Drawing.Size(41, 12);
            this.label_Five.TabIndex = 10;
            this.label_Five.Text = "{D}";
            // 
            // label_Zero
            // 
            this.label_Zero.AutoSize = true;
            this.label_Zero.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_Zero.Location = new System.Drawing.Point(365, 201);
            this.label_Zero.Name = "label_Zero";
            this.label_Zero.Size = new System.Drawing.Size(35, 12);
            this.label_Zero.TabIndex = 11;
            this.label_Zero.Text = "{E}";
            // 
            // label_Eight
            // 
            this.label_Eight.AutoSize = true;
            this.label_Eight.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_Eight.Location = new System.Drawing.Point(371, 228);
            this.label_Eight.Name = "label_Eight";
            this.label_Eight.Size = new System.Drawing.Size(29, 12);
            this.label_Eight.TabIndex = 12;
            this.label_Eight.Text = "{A}";
            // 
            // label_Seven
            // 
            this.label_Seven.AutoSize = true;
            this.label_Seven.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_Seven.Location = new System.Drawing.Point(371, 255);
            this.label_Seven.Name = "label_Seven";
            this.label_Seven.Size = new System.Drawing.Size(29, 12);
            this.label_Seven.TabIndex = 13;
            this.label_Seven.Text = "{B}";
            // 
            // label_Ten
            // 
            this.label_Ten.AutoSize = true;
            this.label_Ten.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_Ten.Location = new System.Drawing.Point(371, 282);
            this.label_Ten.Name = "label_Ten";
            this.label_Ten.Size = new System.Drawing.Size(29, 12);
            this.label_Ten.TabIndex = 14;
            this.label_Ten.Text = "{C}";
            // 
            // pictureBox_Rule
            // 
            this.pictureBox_Rule.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_Rule.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_Rule.Image")));
            this.pictureBox_Rule.Location = new System.Drawing.Point(20, 174);
            this.pictureBox_Rule.Name = "pictureBox_Rule";
            this.pictureBox_Rule.Size = new System.Drawing.Size(327, 264);
            this.pictureBox_Rule.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox_Rule.TabIndex = 15;
            this.pictureBox_Rule.TabStop = false;
            // 
            // button_Exit
            // 
            this.button_Exit.Location = new System.Drawing.Point(568, 518);
            this.button_Exit.Name = "button_Exit";
            this.button_Exit.Size = new System.Drawing.Size(75, 23);
            this.button_Exit.TabIndex = 16;
            this.button_Exit.Text = "取消";
            this.button_Exit.UseVisualStyleBackColor = true;
            // 
            // textBox_Umpteen
            // 
            this.textBox_Folder2.Location = new System.Drawing.Point(111, 55);
            this.textBox_Folder2.Name = "textBox_Umpteen";
            this.textBox_Folder2.Size = new System.Drawing.Size(532, 21);
            this.textBox_Folder2.TabIndex = 18;
            this.textBox_Folder2.Text = "{B}";
            // 
            // label_Leader
            // 
            this.label_Leader.AutoSize = true;
            this.label_Leader.Location = new System.Drawing.Point(18, 58);
            this.label_Leader.Name = "label_Leader";
            this.label_Leader.Size = new System.Drawing.Size(89, 12);
            this.label_Leader.TabIndex = 17;
            this.label_Leader.Text = "上级文件夹名称";
            // 
            // textBox_Tribe
            // 
            this.textBox_Folder3.Location = new System.Drawing.Point(111, 92);
            this.textBox_Folder3.Name = "textBox_Tribe";
            this.textBox_Folder3.Size = new System.Drawing.Size(532, 21);
            this.textBox_Folder3.TabIndex = 20;
            this.textBox_Folder3.Text = "{C}";
            // 
            // label_Loser
            // 
            this.label_Loser.AutoSize = true;
            this.label_Loser.Location = new System.Drawing.Point(18, 95);
            this.label_Loser.Name = "label_Loser";
            this.label_Loser.Size = new System.Drawing.Size(89, 12);
            this.label_Loser.TabIndex = 19;
            this.label_Loser.Text = "上级上级文件夹";
            // 
            // pgBar
            // 
            this.pgBar.Location = new System.Drawing.Point(20, 453);
            this.pgBar.Name = "pgBar";
            this.pgBar.Size = new System.Drawing.Size(623, 18);
            this.pgBar.TabIndex = 21;
            // 
            // textBox_Zero
            // 
            this.textBox_LogFileName.Location = new System.Drawing.Point(111, 129);
            this.textBox_LogFileName.Name = "textBox_Zero";
            this.textBox_LogFileName.Size = new System.Drawing.Size(451, 21);
            this.textBox_LogFileName.TabIndex = 24;
            // 
            // label_Result
            // 
            this.label_Result.AutoSize = true;
            this.label_Result.Location = new System.Drawing.Point(30, 133);
            this.label_Result.Name = "label_Result";
            this.label_Result.Size = new System.Drawing.Size(77, 12);
            this.label_Result.TabIndex = 23;
            this.label_Result.Text = "日志文件路径";
            // 
            // button_Zero
            // 
            this.button_Zero.Location = new System.Drawing.Point(568, 128);
            this.button_Zero.Name = "button_Zero";
            this.button_Zero.Size = new System.Drawing.Size(75, 23);
            this.button_Zero.TabIndex = 25;
            this.button_Zero.Text = "浏览";
            this.button_Zero.UseVisualStyleBackColor = true;
            this.button_Zero.Click += new System.EventHandler(this.button_Browse_Click);
            // 
            // button_One
            // 
            this.button_One.Location = new System.Drawing.Point(568, 415);
            this.button_One.Name = "button_One";
            this.button_One.Size = new System.Drawing.Size(75, 23);
            this.button_One.TabIndex = 26;
            this.button_One.Text = "打开";
            this.button_One.UseVisualStyleBackColor = true;
            this.button_One.Click += new System.EventHandler(this.button_Open_Click);
            // 
            // label_Tip
            // 
            this.label_Tip.AutoSize = true;
            this.label_Tip.ForeColor = System.Drawing.Color.Blue;
            this.label_Tip.Location = new System.Drawing.Point(18, 485);
            this.label_Tip.Name = "label_Tip";
            this.label_Tip.Size = new System.Drawing.Size(521, 12);
            this.label_Tip.TabIndex = 27;
            this.label_Tip.Text = "注：若修改本地目录名导致不一致则先在【数据导入】“导入重命名日志文件”获取新名称。 ";
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(661, 553);
            this.Controls.Add(this.label_Tip);
            this.Controls.Add(this.button_One);
            this.Controls.Add(this.button_Zero);
            this.Controls.Add(this.textBox_LogFileName);
            this.Controls.Add(this.label_Result);
            this.Controls.Add(this.pgBar);
            this.Controls.Add(this.textBox_Folder3);
            this.Controls.Add(this.label_Loser);
            this.Controls.Add(this.textBox_Folder2);
            this.Controls.Add(this.label_Leader);
            this.Controls.Add(this.button_Exit);
            this.Controls.Add(this.pictureBox_Rule);
            this.Controls.Add(this.label_Ten);
            this.Controls.Add(this.label_Seven);
            this.Controls.Add(this.label_Eight);
            this.Controls.Add(this.label_Zero);
            this.Controls.Add(this.label_Five);
            this.Controls.Add(this.label_Six);
            this.Controls.Add(this.label_Three);
            this.Controls.Add(this.label_Two);
            this.Controls.Add(this.label_Nine);
            this.Controls.Add(this.label_One);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.textBox_Folder1);
            this.Controls.Add(this.label_Four);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMain";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "[文件名精灵]-室内级";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Rule)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
