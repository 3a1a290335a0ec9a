/*
 * Reads rename instructions from an .xlsx sheet and either renames files and folders directly or
 * writes the renames out as a batch script of ren commands. The Load handler wires up every
 * button. The two long jobs run on a background thread held in mThread. They read textbox values
 * and move the progress bar only through Invoke, disable the form's controls at the start, and
 * re-enable them in a finally block. GetCommands turns each sheet row into a RenameCommand,
 * joining bare names onto the default path. In file mode the Excel, default-path and log settings
 * are loaded from config on Load and saved after validation.
 */
using System;
using System.IO;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using Newtonsoft.Json;
using BAT = Spirit.Funcs.RenameByTxtFile.BAT;
using Spirit.Utils.Common;

namespace Spirit.Funcs.RenameByExcelFile.Folders
{

	/// <summary>使用Excel批量重命名文件、文件夹。</summary>
	public class FrmMain : Form
    {
		#region "构造函数"

		/// <summary>构造函数。</summary>
		public FrmMain(bool isFileModel = true)
		{
			InitializeComponent();
			// Stored after InitializeComponent and read only by the Load handler and
			// ValidateInput, where it decides whether settings are loaded and saved.
			mIsFileModel = isFileModel;
		}

		#endregion

		//▄ - ⌊ - ― - 学无止境 - ― - ⌋ - ▄//

		#region "字段"

		/// <summary>线程。</summary>
		private Thread mThread;

		/// <summary>是否只有文件。</summary>
		private bool mIsFileModel;

		/// <summary>是否使用完整路径。</summary>
		private bool mIsFullPath2DOSBAT;

		/// <summary>设计器所需的组件容器。</summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Designer controls; their Click handlers are attached in FrmMain_Load, not in
		/// InitializeComponent.
		/// </summary>
		private TabControl tabMain;
		private TabPage tabPageRename;
		private TabPage tabPageHelp;
		private Button btnCheckLog;
		private Label lblLogHint;
		private Button btnChooseLogFile;
		private TextBox txtLogFile;
		private Label lblLogFile;
		private Button btnGenerateBAT;
		private Label lblExcelHint;
		private Label lblDefaultPathHint;
		private Button btnChooseExcel;
		private TextBox txtExcelFile;
		private Label lblExcelFile;
		private Button btnStartRenameFile;
		private ProgressBar pbxProcess;
		private Button btnChooseDefaultDir;
		private TextBox txtDefaultPath;
		private Label lblDefaultPath;
		private Label lblHelp2;
		private Label lblHelp5;
		private Label lblHelp4;
		private PictureBox picExample;
		private Label lblHelp1;
		private Label lblHelp3;

        #endregion

        //▄ - ⌊ - ― - 学无止境 - ― - ⌋ - ▄//

        #region "方法 - 按钮单击"
        
		/// <summary>点击"选择Excel文件"按钮。</summary>
		private void ChooseFile_Click(object sender, EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			// Only .xlsx is offered here, and ValidateInput rejects any other extension before a
			// rename run.
			ofd.Filter = "*.xlsx|*.xlsx";
			if (ofd.ShowDialog() == DialogResult.OK)
				txtExcelFile.Text = ofd.FileName;
		}

		/// <summary>点击"选择日志文件"按钮。</summary>
		private void ChooseLogFile_Click(object sender, EventArgs e)
		{
			// A save dialog lets the log path name a file that does not exist yet; Rename deletes
			// an existing one before it writes.
			SaveFileDialog sfd = new SaveFileDialog();
			sfd.Filter = "*.log|*.log";
			if (sfd.ShowDialog() == DialogResult.OK)
				txtLogFile.Text = sfd.FileName;
		}

		/// <summary>点击"选择默认文件夹"按钮。</summary>
		private void ChooseDefaultDir_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog fbd = new FolderBrowserDialog();
			string path = txtDefaultPath.Text.Trim();
			// The browser starts at the typed folder only if it exists, otherwise at the dialog's
			// own default.
			if (Directory.Exists(path))
				fbd.SelectedPath = path;
			if (fbd.ShowDialog() == DialogResult.OK)
				txtDefaultPath.Text = fbd.SelectedPath;
		}

		/// <summary>读取Excel内容。</summary>
		private static List<RenameCommand> GetCommands(DataTable dtSheet, string defaultPath)
		{
			// 命令列表。
			List<RenameCommand> commands = new List<RenameCommand>();

			// 判断是否包含"后缀"列。
			bool hasSuffix = dtSheet.Columns.Contains("后缀");

			// 读取Excel表内容。
			foreach (DataRow row in dtSheet.Rows)
			{
				// 构造重命名命令。
				RenameCommand command = new RenameCommand();
				command.Path = (string)row["文件完整路径"];				
				// UNC paths starting with two backslashes are kept as they are; other leading
				// backslashes are stripped, so "\a.txt" becomes "a.txt" and is then treated as a
				// bare name.
				if (!command.Path.StartsWith(@"\\"))
					command.Path = command.Path.TrimStart('\\');
				// A path with no backslash counts as a bare name and is joined to the default
				// path, e.g. "a.txt" with "D:\Docs" gives "D:\Docs\a.txt"; with an empty default
				// path Path.Combine returns the name unchanged.
				if(!command.Path.Contains("\\"))
					command.Path = Path.Combine(defaultPath, command.Path);
				// The suffix column is optional; e.g. new name "report" with suffix ".pdf" gives
				// "report.pdf", and with no such column nothing is appended.
				string suffix = hasSuffix ? (string)row["后缀"] : "";
				command.NewName = (string)row["新文件名"] + suffix;
				
				// 添加进列表当中。
				commands.Add(command);
			}

			// 返回命令列表。
			return commands;
		}

		/// <summary>读取Excel内容 (有条件计算完整路径)。</summary>
		private static List<RenameCommand> GetCommands(DataTable dtSheet, string defaultPath, bool isFullPath2DOSBAT)
		{
			// 命令列表。
			List<RenameCommand> commands = new List<RenameCommand>();

			// 判断是否包含"后缀"列。
			bool hasSuffix = dtSheet.Columns.Contains("后缀");

			// 读取Excel表内容。
			foreach (DataRow row in dtSheet.Rows)
			{
				// 构造重命名命令。
				RenameCommand command = new RenameCommand();
				command.Path = (string)row["文件完整路径"];
				if (!command.Path.StartsWith(@"\\"))
					command.Path = command.Path.TrimStart('\\');
				// Same as the other overload, except bare names get the default path only when
				// full paths were chosen; otherwise they stay bare in the script and ren resolves
				// them against the directory the batch runs in.
				if (!command.Path.Contains("\\") & isFullPath2DOSBAT)
					command.Path = Path.Combine(defaultPath, command.Path);
				string suffix = hasSuffix ? (string)row["后缀"] : "";
				command.NewName = (string)row["新文件名"] + suffix;

				// 添加进列表当中。
				commands.Add(command);
			}

			// 返回命令列表。
			return commands;
		}

		/// <summary>点击"开始执行"按钮。</summary>
		private void Rename()
		{
			try
			{
				// Declared outside the delegate so the UI thread can fill them; Invoke blocks
				// until the delegate finishes, so the values are set before they are read below.
				string logFile = null, excelFile = null, defaultPath = null;
				// The form's Controls holds only tabMain, so disabling it disables every button
				// and textbox on both tabs.
				Invoke((MethodInvoker)delegate
				{
					// 禁用控件。
					foreach (Control control in Controls)
						control.Enabled = false;
					pbxProcess.Enabled = true;
					// 这里应该是表示等待的光标，但是这玩意会出现无效的情况。
					Cursor = Cursors.WaitCursor;

					// 获取输入参数。
					logFile = txtLogFile.Text.Trim();
					excelFile = txtExcelFile.Text.Trim();
					defaultPath = txtDefaultPath.Text.Trim();
				});
				// Clears the previous log so it holds only this run's entries; an empty or missing
				// path deletes nothing.
				if (File.Exists(logFile))
					File.Delete(logFile);

				// 重命名所需要的信息。
				Microsoft.VisualBasic.Devices.Computer PC = new Microsoft.VisualBasic.Devices.Computer();
				List<RenameCommand> commands = GetCommands(ExcelImport.GetDataTable(excelFile), defaultPath);
				Invoke((MethodInvoker)delegate
				{
					pbxProcess.Minimum = 0;
					// Each row adds one, so the bar ends full; an empty sheet leaves Maximum at 0.
					pbxProcess.Maximum = commands.Count;
					pbxProcess.Value = 0;
				});
				int succCount = 0, failCount = 0;
				foreach (RenameCommand rename in commands)
				{
					// Advanced before the row is handled, so rows that fail still move the bar.
					Invoke((MethodInvoker)delegate { pbxProcess.Value += 1; });

					// 目录。
					if (General.IsDirectory(rename.Path))
					{
						// A missing source is logged, counted as a failure and skipped, so the
						// rename is never attempted.
						if (!Directory.Exists(rename.Path))
						{
							LogMgr.Record(logFile, "重命名时发生错误", @"要重命名的文件夹不存在。", rename.Path, rename.NewName);
							failCount++;
							continue;
						}
						// 开始重命名。
						try
						{
							// An exception from one rename is logged and counted, and the
							// remaining rows still run.
							PC.FileSystem.RenameDirectory(rename.Path, rename.NewName);
							LogMgr.Record(logFile, "成功重命名文件夹", "记录无误。", rename.Path, rename.NewName);
							succCount++;
						}
						catch (Exception e)
						{
							LogMgr.Record(logFile, @"在重命名时发生了异常", e.Message, rename.Path, rename.NewName);
							failCount++;
						}
					}

					// 文件。
					else
					{
						if (!File.Exists(rename.Path))
						{
							LogMgr.Record(logFile, "重命名时发生错误", @"要重命名的文件不存在。", rename.Path, rename.NewName);
							failCount++;
							continue;
						}
						// 开始重命名。
						try
						{
							PC.FileSystem.RenameFile(rename.Path, rename.NewName);
							LogMgr.Record(logFile, "成功重命名文件", "记录无误。", rename.Path, rename.NewName);
							succCount++;
						}
						catch (Exception e)
						{
							LogMgr.Record(logFile, @"在重命名时发生了异常", e.Message, rename.Path, rename.NewName);
							failCount++;
						}
					}
				}

				// 统计成功和失败计数。
				Invoke((MethodInvoker)delegate { MessageBox.Show(string.Format("执行结束！\n成功{0}，失败{1}。", succCount, failCount), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information); });
			}
			catch (ThreadAbortException)
			{
			}
			catch (Exception exc)
			{
				// Errors outside the per-row try, such as an unreadable workbook or a missing
				// column, end the whole run with a warning.
				Invoke((MethodInvoker)delegate { MessageBox.Show(exc.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning); });
			}
			finally
			{
				// BeginInvoke posts the restore without waiting, so the worker thread ends without
				// blocking on the UI thread.
				BeginInvoke((MethodInvoker)delegate
				{
					// 启用其它控件。
					foreach (Control control in Controls)
						control.Enabled = true;
					// 还原光标类型。
					Cursor = Cursors.Default;
				});
			}
		}

		/// <summary>转义批处理参数中的特殊字符。</summary>
		private static string EscapeBatchArgument(string value)
		{
			// Null passes through unchanged.
			if (value == null)
				return value;
			// Quotes are removed because each argument is wrapped in quotes in the ren line, and %
			// is doubled so the batch does not expand it: "50%off" becomes "50%%off".
			return value.Replace("\"", "").Replace("%", "%%");
		}

		/// <summary>点击生成 .bat 脚本。</summary>
		private void GenerateRenameScript(object scriptFileName)
		{
			try
			{
				string excelFile = null, defaultPath = null;
				Invoke((MethodInvoker)delegate
				{
					// 禁用控件。
					foreach (Control control in Controls)
						control.Enabled = false;
					pbxProcess.Enabled = true;
					// 表示繁忙的光标。
					Cursor = Cursors.WaitCursor;
					excelFile = txtExcelFile.Text.Trim();
					defaultPath = txtDefaultPath.Text.Trim();
				});
				// Arrives as object through ParameterizedThreadStart and holds the .bat path
				// picked in the save dialog.
				string scriptFilePath = (string)scriptFileName;

				// 重命名所需要的信息。
				List<RenameCommand> commands = GetCommands(ExcelImport.GetDataTable(excelFile), defaultPath, mIsFullPath2DOSBAT);
				StringBuilder commandBuilder = new StringBuilder();
				// Produces lines like ren "D:\Docs\a.txt" "b.txt".
				string format = @"ren ""{0}"" ""{1}""";
				Invoke((MethodInvoker)delegate
				{
					pbxProcess.Minimum = 0;
					pbxProcess.Maximum = commands.Count;
					pbxProcess.Value = 0;
				});
				foreach (RenameCommand rename in commands)
				{
					// 进度条向后进一格。
					Invoke((MethodInvoker)delegate { pbxProcess.Value += 1; });
					
					// 生成命令。
					string command = string.Format(format, EscapeBatchArgument(rename.Path), EscapeBatchArgument(rename.NewName));

					// 追加到命令字符串构造器。
					commandBuilder.AppendLine(command);
				}

				// 写入命令到 .bat 文件。
				File.WriteAllText(scriptFilePath, commandBuilder.ToString(), System.Text.Encoding.GetEncoding("gb2312"));
				
				// 提示写出完成。
				Invoke((MethodInvoker)delegate { MessageBox.Show("脚本写出完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information); });
			}
			catch (ThreadAbortException)
			{
			}
			catch (Exception exc)
			{
				Invoke((MethodInvoker)delegate { MessageBox.Show(exc.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning); });
			}
			finally
			{
				BeginInvoke((MethodInvoker)delegate
				{
					// 启用其它控件。
					foreach (Control control in Controls)
						control.Enabled = true;
					// 还原光标类型。
					Cursor = Cursors.Default;
				});
			}
		}

		/// <summary>点击生成 .bat 脚本。</summary>
		private void GenerateRenameScript_Click(object sender, EventArgs e)
		{
			try
			{
				// Dialog from the text-file tool that asks whether full paths go into the script;
				// cancelling ends here, before the save dialog.
				BAT.FrmMain frmChoice = new BAT.FrmMain();
				if (frmChoice.ShowDialog() != DialogResult.OK)
					return;
				
				// 读取参数。
				mIsFullPath2DOSBAT = frmChoice.WithFullPath;
				
				// 保存 .bat 脚本。
				SaveFileDialog sfd = new SaveFileDialog();
				sfd.Filter = "*.bat|*.bat";
				if (sfd.ShowDialog() != DialogResult.OK)
					return;

				// 创建线程生成 .bat 脚本。
				mThread = new Thread(new ParameterizedThreadStart(GenerateRenameScript));
				// This path skips ValidateInput, so the Excel file is not checked and settings are
				// not saved.
				mThread.Start(sfd.FileName);
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>点击"开始执行"按钮。</summary>
		private void StartRenameFile_Click(object sender, EventArgs e)
		{
			// Validation and the config save run on the UI thread before the worker starts.
			if (!ValidateInput())
				return;
			mThread = new Thread(new ThreadStart(Rename));
			mThread.Start();
		}

		/// <summary>点击"查看日志"按钮。</summary>
		private void CheckLog_Click(object sender, EventArgs e)
		{
			string logFile = txtLogFile.Text;
			if (!File.Exists(logFile))
			{
				MessageBox.Show("日志文件不存在，请检查路径！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// Opens the log with the shell's default program.
			General.ShellOpen(logFile);
		}
		
		#endregion

		//▄ - ⌊ - ― - 学无止境 - ― - ⌋ - ▄//

		#region "方法 - 其它"

		/// <summary>窗体加载时触发。</summary>
		private void FrmMain_Load(object sender, EventArgs e)
		{
			// All handlers are attached here, once, when the form loads.
			FormClosing += new FormClosingEventHandler(FrmMain_FormClosing);
			btnGenerateBAT.Click += new EventHandler(GenerateRenameScript_Click);
			btnChooseDefaultDir.Click += new EventHandler(ChooseDefaultDir_Click);
			btnStartRenameFile.Click += new EventHandler(StartRenameFile_Click);
			btnCheckLog.Click += new EventHandler(CheckLog_Click);
			btnChooseExcel.Click += new EventHandler(ChooseFile_Click);
			btnChooseLogFile.Click += new EventHandler(ChooseLogFile_Click);
			if (mIsFileModel)
			{
				// Settings are restored only in file mode.
				ImportConfigInfo info = CfgsHelper.Get(new ImportConfigInfo());
				txtExcelFile.Text = info.ExcelFileName;
				txtDefaultPath.Text = info.DefaultPath;
				txtLogFile.Text = info.LogFileName;
			}
		}

		/// <summary>窗体关闭时触发。</summary>
		private void FrmMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// 结束应用时杀掉死掉的线程。
			if (mThread?.IsAlive == true)
			{
				// Abort and then Join, so closing waits until the worker has unwound out of its
				// catch and finally blocks.
				mThread.Abort();
				mThread.Join();
			}
		}

		/// <summary>检测输入变量。</summary>
		private bool ValidateInput()
		{
			// Excel 相关检测。
			string excelFile = txtExcelFile.Text.Trim();
			if (!File.Exists(excelFile))
			{
				MessageBox.Show("Excel文件不存在，请选择正确的 Excel 文件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			// The extension is lowercased first, so ".XLSX" passes.
			if (Path.GetExtension(excelFile).ToLower().Trim() != ".xlsx")
			{
				MessageBox.Show("为确保数据能被正确读取，Excel文件必须为 .xlsx 格式，请先做另存为操作！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}

			// 默认文件夹相关检测。
			string defPath = txtDefaultPath.Text.Trim();
			// An empty default path is allowed; bare names are then passed through unchanged by
			// Path.Combine.
			if (defPath != "" && !Directory.Exists(defPath))
			{
				MessageBox.Show("文件路径不正确，请选择正确的文件夹地址！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			if (mIsFileModel)
			{
				// Saved only after every check passes and only in file mode.
				ImportConfigInfo info = new ImportConfigInfo();
				info.ExcelFileName = txtExcelFile.Text.Trim();
				info.DefaultPath = txtDefaultPath.Text.Trim();
				info.LogFileName = txtLogFile.Text.Trim();
				CfgsHelper.Save(info);
			}
			return true;
		}

		/// <summary>释放资源。</summary>
		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on an explicit dispose.
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>初始化窗体控件。</summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
			tabMain = new TabControl();
			tabPageRename = new TabPage();
			btnCheckLog = new Button();
			lblLogHint = new Label();
			btnChooseLogFile = new Button();
			txtLogFile = new TextBox();
			lblLogFile = new Label();
			btnGenerateBAT = new Button();
			lblExcelHint = new Label();
			lblDefaultPathHint = new Label();
			btnChooseExcel = new Button();
			txtExcelFile = new TextBox();
			lblExcelFile = new Label();
			btnStartRenameFile = new Button();
			pbxProcess = new ProgressBar();
			btnChooseDefaultDir = new Button();
			txtDefaultPath = new TextBox();
			lblDefaultPath = new Label();
			tabPageHelp = new TabPage();
			lblHelp2 = new Label();
			lblHelp5 = new Label();
			lblHelp4 = new Label();
			picExample = new PictureBox();
			lblHelp1 = new Label();
			lblHelp3 = new Label();
			tabMain.SuspendLayout();
			tabPageRename.SuspendLayout();
			tabPageHelp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(picExample)).BeginInit();
			SuspendLayout();
			// 
			// tabMain
			// 
			tabMain.Controls.Add(tabPageRename);
			tabMain.Controls.Add(tabPageHelp);
			tabMain.Dock = DockStyle.Fill;
			tabMain.Location = new System.Drawing.Point(10, 10);
			tabMain.Name = "tabMain";
			tabMain.SelectedIndex = 0;
			tabMain.Size = new System.Drawing.Size(736, 432);
			tabMain.TabIndex = 79;
			// 
			// tabPageRename
			// 
			tabPageRename.Controls.Add(btnCheckLog);
			tabPageRename.Controls.Add(lblLogHint);
			tabPageRename.Controls.Add(btnChooseLogFile);
			tabPageRename.Controls.Add(txtLogFile);
			tabPageRename.Controls.Add(lblLogFile);
			tabPageRename.Controls.Add(btnGenerateBAT);
			tabPageRename.Controls.Add(lblExcelHint);
			tabPageRename.Controls.Add(lblDefaultPathHint);
			tabPageRename.Controls.Add(btnChooseExcel);
			tabPageRename.Controls.Add(txtExcelFile);
			tabPageRename.Controls.Add(lblExcelFile);
			tabPageRename.Controls.Add(btnStartRenameFile);
			tabPageRename.Controls.Add(pbxProcess);
			tabPageRename.Controls.Add(btnChooseDefaultDir);
			tabPageRename.Controls.Add(txtDefaultPath);
			tabPageRename.Controls.Add(lblDefaultPath);
			tabPageRename.Location = new System.Drawing.Point(4, 22);
			tabPageRename.Name = "tabPageRename";
			tabPageRename.Padding = new Padding(3);
			tabPageRename.Size = new System.Drawing.Size(728, 406);
			tabPageRename.TabIndex = 0;
			tabPageRename.Text = "开始执行";
			tabPageRename.UseVisualStyleBackColor = true;
			// 
			// btnCheckLog
			// 
			btnCheckLog.Location = new System.Drawing.Point(525, 324);
			btnCheckLog.Name = "btnCheckLog";
			btnCheckLog.Size = new System.Drawing.Size(75, 23);
			btnCheckLog.TabIndex = 6;
			btnCheckLog.Text = "查看日志";
			btnCheckLog.UseVisualStyleBackColor = true;
			// 
			// lblLogHint
			// 
			lblLogHint.AutoSize = true;
			lblLogHint.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblLogHint.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			lblLogHint.Location = new System.Drawing.Point(89, 239);
			lblLogHint.Name = "lblLogHint";
			lblLogHint.Size = new System.Drawing.Size(488, 17);
			lblLogHint.TabIndex = 93;
			lblLogHint.Text = "日志文件记录每一项重命名的结果，执行前会清空已有的日志文件";
			// 
			// btnChooseLogFile
			// 
			btnChooseLogFile.Location = new System.Drawing.Point(612, 215);
			btnChooseLogFile.Name = "btnChooseLogFile";
			btnChooseLogFile.Size = new System.Drawing.Size(75, 23);
			btnChooseLogFile.TabIndex = 5;
			btnChooseLogFile.Text = "选择";
			btnChooseLogFile.UseVisualStyleBackColor = true;
			// 
			// txtLogFile
			// 
			txtLogFile.Location = new System.Drawing.Point(89, 215);
			txtLogFile.Name = "txtLogFile";
			txtLogFile.Size = new System.Drawing.Size(511, 21);
			txtLogFile.TabIndex = 4;
			// 
			// lblLogFile
			// 
			lblLogFile.AutoSize = true;
			lblLogFile.Location = new System.Drawing.Point(33, 220);
			lblLogFile.Name = "lblLogFile";
			lblLogFile.Size = new System.Drawing.Size(53, 12);
			lblLogFile.TabIndex = 90;
			lblLogFile.Text = "日志文件";
			// 
			// btnGenerateBAT
			// 
			btnGenerateBAT.Location = new System.Drawing.Point(612, 324);
			btnGenerateBAT.Name = "btnGenerateBAT";
			btnGenerateBAT.Size = new System.Drawing.Size(75, 23);
			btnGenerateBAT.TabIndex = 7;
			btnGenerateBAT.Text = "生成脚本";
			btnGenerateBAT.UseVisualStyleBackColor = true;
			// 
			// lblExcelHint
			// 
			lblExcelHint.AutoSize = true;
			lblExcelHint.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblExcelHint.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			lblExcelHint.Location = new System.Drawing.Point(89, 75);
			lblExcelHint.Name = "lblExcelHint";
			lblExcelHint.Size = new System.Drawing.Size(248, 17);
			lblExcelHint.TabIndex = 88;
			lblExcelHint.Text = "表格需包含“文件完整路径”和“新文件名”列";
			// 
			// lblDefaultPathHint
			// 
			lblDefaultPathHint.AutoSize = true;
			lblDefaultPathHint.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblDefaultPathHint.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			lblDefaultPathHint.Location = new System.Drawing.Point(89, 157);
			lblDefaultPathHint.Name = "lblDefaultPathHint";
			lblDefaultPathHint.Size = new System.Drawing.Size(388, 17);
			lblDefaultPathHint.TabIndex = 87;
			lblDefaultPathHint.Text = "“文件完整路径”只写名称时，将与默认路径组合成完整路径";
			// 
			// btnChooseExcel
			// 
			btnChooseExcel.Location = new System.Drawing.Point(609, 50);
			btnChooseExcel.Name = "btnChooseExcel";
			btnChooseExcel.Size = new System.Drawing.Size(75, 23);
			btnChooseExcel.TabIndex = 1;
			btnChooseExcel.Text = "选择";
			btnChooseExcel.UseVisualStyleBackColor = true;
			// 
			// txtExcelFile
			// 
			txtExcelFile.Location = new System.Drawing.Point(89, 51);
			txtExcelFile.Name = "txtExcelFile";
			txtExcelFile.Size = new System.Drawing.Size(511, 21);
			txtExcelFile.TabIndex = 0;
			// 
			// lblExcelFile
			// 
			lblExcelFile.AutoSize = true;
			lblExcelFile.Location = new System.Drawing.Point(30, 55);
			lblExcelFile.Name = "lblExcelFile";
			lblExcelFile.Size = new System.Drawing.Size(53, 12);
			lblExcelFile.TabIndex = 84;
			lblExcelFile.Text = "Excel文件";
			// 
			// btnStartRenameFile
			// 
			btnStartRenameFile.Location = new System.Drawing.Point(612, 354);
			btnStartRenameFile.Name = "btnStartRenameFile";
			btnStartRenameFile.Size = new System.Drawing.Size(75, 23);
			btnStartRenameFile.TabIndex = 8;
			btnStartRenameFile.Text = "开始执行";
			btnStartRenameFile.UseVisualStyleBackColor = true;
			// 
			// pbxProcess
			// 
			pbxProcess.Location = new System.Drawing.Point(89, 357);
			pbxProcess.Name = "pbxProcess";
			pbxProcess.Size = new System.Drawing.Size(511, 18);
			pbxProcess.TabIndex = 82;
			// 
			// btnChooseDefaultDir
			// 
			btnChooseDefaultDir.Location = new System.Drawing.Point(612, 134);
			btnChooseDefaultDir.Name = "btnChooseDefaultDir";
			btnChooseDefaultDir.Size = new System.Drawing.Size(75, 23);
			btnChooseDefaultDir.TabIndex = 3;
			btnChooseDefaultDir.Text = "选择";
			btnChooseDefaultDir.UseVisualStyleBackColor = true;
			// 
			// txtDefaultPath
			// 
			txtDefaultPath.Location = new System.Drawing.Point(89, 133);
			txtDefaultPath.Name = "txtDefaultPath";
			txtDefaultPath.Size = new System.Drawing.Size(511, 21);
			txtDefaultPath.TabIndex = 2;
			// 
			// lblDefaultPath
			// 
			lblDefaultPath.AutoSize = true;
			lblDefaultPath.Location = new System.Drawing.Point(30, 139);
			lblDefaultPath.Name = "lblDefaultPath";
			lblDefaultPath.Size = new System.Drawing.Size(53, 12);
			lblDefaultPath.TabIndex = 79;
			lblDefaultPath.Text = "默认路径";
			// 
			// tabPageHelp
			// 
			tabPageHelp.Controls.Add(lblHelp3);
			tabPageHelp.Controls.Add(lblHelp1);
			tabPageHelp.Controls.Add(picExample);
			tabPageHelp.Controls.Add(lblHelp2);
			tabPageHelp.Controls.Add(lblHelp5);
			tabPageHelp.Controls.Add(lblHelp4);
			tabPageHelp.Location = new System.Drawing.Point(4, 22);
			tabPageHelp.Name = "tabPageHelp";
			tabPageHelp.Padding = new Padding(3);
			tabPageHelp.Size = new System.Drawing.Size(728, 406);
			tabPageHelp.TabIndex = 1;
			tabPageHelp.Text = "说明";
			tabPageHelp.UseVisualStyleBackColor = true;
			// 
			// lblHelp2
			// 
			lblHelp2.AutoSize = true;
			lblHelp2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblHelp2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			lblHelp2.Location = new System.Drawing.Point(40, 51);
			lblHelp2.Name = "lblHelp2";
			lblHelp2.Size = new System.Drawing.Size(417, 17);
			lblHelp2.TabIndex = 41;
			lblHelp2.Text = "2. “文件完整路径”列填写原文件或文件夹路径，“新文件名”列填写新名称";
			// 
			// lblHelp5
			// 
			lblHelp5.AutoSize = true;
			lblHelp5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblHelp5.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			lblHelp5.Location = new System.Drawing.Point(40, 364);
			lblHelp5.Name = "lblHelp5";
			lblHelp5.Size = new System.Drawing.Size(551, 17);
			lblHelp5.TabIndex = 39;
			lblHelp5.Text = "5. 也可以点击“生成脚本”，将重命名命令保存为批处理文件";
			// 
			// lblHelp4
			// 
			lblHelp4.AutoSize = true;
			lblHelp4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblHelp4.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			lblHelp4.Location = new System.Drawing.Point(40, 337);
			lblHelp4.Name = "lblHelp4";
			lblHelp4.Size = new System.Drawing.Size(467, 17);
			lblHelp4.TabIndex = 38;
			lblHelp4.Text = "4. 选择表格、默认路径和日志文件后点击“开始执行”";
			// 
			// picExample
			// 
			picExample.BorderStyle = BorderStyle.FixedSingle;
			picExample.Image = ((System.Drawing.Image)(resources.GetObject("picExample.Image")));
			picExample.Location = new System.Drawing.Point(64, 105);
			picExample.Name = "picExample";
			picExample.Size = new System.Drawing.Size(614, 222);
			picExample.SizeMode = PictureBoxSizeMode.AutoSize;
			picExample.TabIndex = 42;
			picExample.TabStop = false;
			// 
			// lblHelp1
			// 
			lblHelp1.AutoSize = true;
			lblHelp1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblHelp1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			lblHelp1.Location = new System.Drawing.Point(40, 24);
			lblHelp1.Name = "lblHelp1";
			lblHelp1.Size = new System.Drawing.Size(404, 17);
			lblHelp1.TabIndex = 43;
			lblHelp1.Text = "1. 按下图格式准备 xlsx 表格，第一行为列名";
			// 
			// lblHelp3
			// 
			lblHelp3.AutoSize = true;
			lblHelp3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblHelp3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			lblHelp3.Location = new System.Drawing.Point(40, 78);
			lblHelp3.Name = "lblHelp3";
			lblHelp3.Size = new System.Drawing.Size(605, 17);
			lblHelp3.TabIndex = 44;
			lblHelp3.Text = "3. 可选“后缀”列填写扩展名，将追加在新名称之后";
			// 
			// FrmMain
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(756, 452);
			Controls.Add(tabMain);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FrmMain";
			Padding = new Padding(10);
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "使用Excel批量重命名";
			Load += new EventHandler(FrmMain_Load);
			tabMain.ResumeLayout(false);
			tabPageRename.ResumeLayout(false);
			tabPageRename.PerformLayout();
			tabPageHelp.ResumeLayout(false);
			tabPageHelp.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(picExample)).EndInit();
			ResumeLayout(false);
		}
		
		#endregion
	}
}
