using Microsoft.VisualBasic.Devices;
using Spirit.Funcs;
using Spirit.Utils.Common;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Spirit.Funcs.Execute
{
	/// <summary>
	/// Renames folders on disk on a worker thread while showing progress; FrmRenameFiles swaps in
	/// the file calls.
	/// </summary>
	public class FrmRenameFolders : Form
	{
		public FrmRenameFolders(DataTable dataTable)
		{
			// Works on a copy, so the caller's table changes only if it takes NewDataTable after
			// OK. OldSort holds each row's original position.
			sourceTable = dataTable.Copy();
			sourceTable.Columns.Add("OldSort", typeof(int));
			InitializeComponent();
		}

		private void FrmRenameFolders_Load(object sender, EventArgs e)
		{
			base.FormClosing += FrmRenameFolders_FormClosing;
			renameThread = new Thread(RenameFolders);
			renameThread.Start();
		}

		private void RenameFolders()
		{
			Invoke((MethodInvoker)delegate {
				progressBar.Maximum = sourceTable.Rows.Count;
				progressBar.Minimum = 0;
				progressBar.Value = 0;
			});
			int done = 0;
			Computer computer = new Computer();
			for (int i = 0; i < sourceTable.Rows.Count; i++) {
				// Positions are recorded before reordering so the result can be put back in list
				// order afterwards.
				sourceTable.Rows[i]["OldSort"] = i;
			}
			// Deepest folders go first, so children are renamed while their stored paths are still
			// valid; MoveChildren then rewrites them when a parent is renamed.
			sourceTable.DefaultView.Sort = Order;
			DataTable dataTable = sourceTable.DefaultView.ToTable();
			Spirit.Funcs.NamesRepeatedSetting.ConfigInfo cfg = CfgsHelper.Get(new Spirit.Funcs.NamesRepeatedSetting.ConfigInfo(), null);
			foreach (DataRow dataRow in dataTable.Rows) {
				try {
					done++;
					Invoke((MethodInvoker)delegate { progressBar.Value = done; });
					string oldPath = ((string)dataRow["ColumnPathFile"]).Trim();
					string oldName = ((string)dataRow["ColumnFileName"]).Trim();
					string newFileName = ((string)dataRow["ColumnFileNameTrim"]).Trim();
					string directoryName = Path.GetDirectoryName(oldPath);
					string newPath = Path.Combine(directoryName, newFileName);
					if (oldName == newFileName) {
						dataRow["ColumnState"] = "原来与改变为一样";
						continue;
					}
					if (!Exists(newPath)) {
						Rename(computer, oldPath, newFileName);

						dataRow["KeyId"] = newPath.ToLower();
						dataRow["ColumnPathFile"] = newPath;
						dataRow["ColumnFileName"] = newFileName;
						dataRow["ColumnFileNameTrim"] = newFileName;
						dataRow["ColumnState"] = "已重命名";
						MoveChildren(dataTable, oldPath, newPath);
						continue;
					}
					// The target exists only as this same item under other casing. It is renamed
					// through a temporary GUID name in two steps so the case change is applied.
					if (oldPath.ToLower() == newPath.ToLower()) {
						string name = Guid.NewGuid().ToString();
						string sourceDirName = Path.Combine(directoryName, name);
						Rename(computer, oldPath, name);
						Rename(computer, sourceDirName, newFileName);

						dataRow["KeyId"] = newPath.ToLower();
						dataRow["ColumnPathFile"] = newPath;
						dataRow["ColumnFileName"] = newFileName;
						dataRow["ColumnFileNameTrim"] = newFileName;
						dataRow["ColumnState"] = "已重命名";
						MoveChildren(dataTable, oldPath, newPath);
						continue;
					}
					// A real clash. With Warning on, the row is only marked and left unchanged;
					// otherwise a numbered free name is used.
					if (cfg.Warning) {
						dataRow["ColumnState"] = "文件已存在";
						continue;
					}
					string uniquePath = GetUniqueName(oldPath, newFileName, cfg.Pattern);

					string newName = Path.GetFileName(uniquePath);
					Rename(computer, oldPath, newName);

					dataRow["KeyId"] = uniquePath.ToLower();
					dataRow["ColumnPathFile"] = uniquePath;
					dataRow["ColumnFileName"] = newName;
					dataRow["ColumnFileNameTrim"] = newName;
					dataRow["ColumnState"] = "已重命名";
					MoveChildren(dataTable, oldPath, uniquePath);
				} catch (Exception ex) {
					dataRow["ColumnState"] = "重命名失败，错误：" + ex.Message;
					// Matched on message text, so this branch applies only when the system message
					// is in this language.
					if (ex.Message.StartsWith("拒绝访问。")) {
						dataRow["ColumnState"] = "权限不足,重命名失败";
					}
				}
			}
			// Restores the caller's row order and drops the helper column so the result has the
			// original columns.
			dataTable.DefaultView.Sort = "OldSort";
			NewDataTable = dataTable.DefaultView.ToTable();
			NewDataTable.Columns.Remove("OldSort");
			// BeginInvoke lets the worker finish without waiting on the UI thread while the dialog
			// closes.
			BeginInvoke((MethodInvoker)delegate { DialogResult = DialogResult.OK; });
		}

		/// <summary>
		/// Tries the plain name, then appends the pattern with NameTag replaced by 1, 2 and so on
		/// until no folder of that name exists. With a pattern of "_" plus the tag: "A", then
		/// "A_1", then "A_2". Only the disk is checked, not other rows.
		/// </summary>
		private static string GetUniqueDirectoryName(string path, string name, string pattern)
		{
			string directoryName = Path.GetDirectoryName(path);

			string fileName = Path.Combine(directoryName, name);

			int num = 1;

			while (Directory.Exists(fileName)) {
				fileName = Path.Combine(directoryName, name + pattern.Replace(Spirit.Funcs.NamesRepeatedSetting.ConfigInfo.NameTag, num.ToString()));

				num++;
			}
			return fileName;
		}

		/// <summary>
		/// 改名的先后：最深的文件夹先改。
		/// </summary>
		protected virtual string Order
		{
			get { return "ColumnFolderPathDepth desc"; }
		}

		protected virtual bool Exists(string path)
		{
			return Directory.Exists(path);
		}

		protected virtual void Rename(Computer computer, string path, string newName)
		{
			computer.FileSystem.RenameDirectory(path, newName);
		}

		protected virtual string GetUniqueName(string path, string name, string pattern)
		{
			return GetUniqueDirectoryName(path, name, pattern);
		}

		/// <summary>
		/// 文件夹改名后，列表中其下的路径跟着改。
		/// </summary>
		protected virtual void MoveChildren(DataTable dataTable, string oldPath, string newPath)
		{
			// The separator is appended so that renaming c:\a does not touch c:\ab\x. The match is
			// against the stored path text and is case-sensitive.
			string prefix = oldPath + Path.DirectorySeparatorChar;
			foreach (DataRow row in dataTable.Rows) {
				string path = (string)row["ColumnPathFile"];
				if (path.StartsWith(prefix)) {
					// Keeps the tail after the old path: c:\a\b\c.txt, with c:\a renamed to c:\z,
					// becomes c:\z\b\c.txt. Only the path and KeyId are rewritten.
					row["ColumnPathFile"] = newPath + path.Substring(oldPath.Length);
					row["KeyId"] = ((string)row["ColumnPathFile"]).ToLower();
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			progressBar = new ProgressBar();
			SuspendLayout();
			progressBar.Location = new Point(12, 16);
			progressBar.Name = "PrBar_jindu";
			progressBar.Size = new Size(486, 12);
			progressBar.TabIndex = 2;
			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(510, 41);
			ControlBox = false;
			Controls.Add(progressBar);
			Name = "FrmRenameFolders";
			StartPosition = FormStartPosition.CenterScreen;
			Load += FrmRenameFolders_Load;
			ResumeLayout(false);
		}

		private void FrmRenameFolders_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing the form while the worker is still running stops it.
			if (renameThread != null && renameThread.IsAlive) {
				renameThread.Abort();
			}
		}

		private Thread renameThread;

		private DataTable sourceTable;

		private DataTable newDataTable;

		private IContainer components;

		private ProgressBar progressBar;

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
	}

	/// <summary>
	/// 执行文件的重命名。
	/// </summary>
	public class FrmRenameFiles : FrmRenameFolders
	{
		/// <summary>
		/// File variant: keeps the original list order, tests and renames files, and has no
		/// children to move.
		/// </summary>
		public FrmRenameFiles(DataTable dataTable) : base(dataTable)
		{
			Name = "FrmRenameFiles";
		}

		protected override string Order
		{
			get { return "OldSort"; }
		}

		protected override bool Exists(string path)
		{
			return File.Exists(path);
		}

		protected override void Rename(Computer computer, string path, string newName)
		{
			computer.FileSystem.RenameFile(path, newName);
		}

		/// <summary>
		/// 文件下没有列表中的项。
		/// </summary>
		protected override void MoveChildren(DataTable dataTable, string oldPath, string newPath)
		{
		}

		/// <summary>
		/// The number goes before the extension: "a.txt" with a pattern of "_" plus the tag tries
		/// "a_1.txt", then "a_2.txt".
		/// </summary>
		protected override string GetUniqueName(string path, string name, string pattern)
		{
			string directoryName = Path.GetDirectoryName(path);
			string fileName = Path.Combine(directoryName, name);
			int num = 1;
			while (File.Exists(fileName)) {
				fileName = Path.Combine(directoryName, Path.GetFileNameWithoutExtension(name) + pattern.Replace(Spirit.Funcs.NamesRepeatedSetting.ConfigInfo.NameTag, num.ToString()) + Path.GetExtension(name));
				num++;
			}
			return fileName;
		}
	}

	/// <summary>
	/// 执行修改：把列表中的新名称改到磁盘上。
	/// </summary>
	public class Lord : FuncsLord
	{
		public Lord()
		{
			string text = "执行修改";
			ButtonText = text;
			MenuItemText = text;
			ImageKey = text;
			ShortCut = string.Empty;
			IsTool = true;
			RenameModel = RenameModel.Both;
			Suffix = string.Empty;
		}

		protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
		{
			if (General.IsEmptyListView(listView)) {
				return;
			}
			// The warning is shown until the user opts out. Cancelling it leaves the disk and the
			// table untouched.
			WarningForm.ConfigInfo warning = CfgsHelper.Get(new WarningForm.ConfigInfo(), null);
			if (!warning.NoShowingNextTime) {
				WarningForm.FrmRun frmWarning = new WarningForm.FrmRun(warning);
				if (frmWarning.ShowDialog() != DialogResult.OK) {
					return;
				}
				CfgsHelper.Save(frmWarning.Config, null);
			}
			FrmRenameFolders frmRename = RenameHelper.GetRenameType(dataTable) == Spirit.Model.RenameType.File ? new FrmRenameFiles(dataTable) : new FrmRenameFolders(dataTable);
			// The table is replaced only on OK; each row's ColumnState then carries that row's
			// result.
			if (frmRename.ShowDialog() == DialogResult.OK) {
				dataTable = frmRename.NewDataTable;
			}
		}
	}
}
