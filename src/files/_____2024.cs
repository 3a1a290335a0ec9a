using Microsoft.VisualBasic.Devices;
using Spirit.Funcs;
using Spirit.Utils.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Spirit.Funcs.DragDropFoldersSetting
{
	public class Lord : FuncsLord
	{
		public Lord()
		{
			string text = "拖放文件夹设置";
			ButtonText = text;
			MenuItemText = text;
			ImageKey = text;
			ShortCut = string.Empty;
			RenameModel = RenameModel.Both;
			DataRequired = false;
		}

		protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
		{
			FrmCfg frmCfg = new FrmCfg(CfgsHelper.Get(new ConfigInfo(), null), false);
			if (frmCfg.ShowDialog() != DialogResult.OK) {
				return;
			}
			CfgsHelper.Save(frmCfg.Config, null);
		}
	}

	public class ConfigInfo
	{
		private bool selectedDirectory;

		private bool topDirectory;

		private bool allDirectories;

		private bool autoClear;

		private bool notShowingAgain;

		private bool showingNextTime;

		public bool SelectedDirectory
		{
			get
			{
				return this.selectedDirectory;
			}
			set
			{
				this.selectedDirectory = value;
			}
		}

		public bool TopDirectory
		{
			get
			{
				return this.topDirectory;
			}
			set
			{
				this.topDirectory = value;
			}
		}

		public bool AllDirectories
		{
			get
			{
				return this.allDirectories;
			}
			set
			{
				this.allDirectories = value;
			}
		}

		public bool AutoClear
		{
			get
			{
				return this.autoClear;
			}
			set
			{
				this.autoClear = value;
			}
		}

		public bool NotShowingAgain
		{
			get
			{
				return this.notShowingAgain;
			}
			set
			{
				this.notShowingAgain = value;
			}
		}

		public bool ShowingNextTime
		{
			get
			{
				return this.showingNextTime;
			}
			set
			{
				this.showingNextTime = value;
			}
		}

		public ConfigInfo()
		{
			this.SelectedDirectory = false;
			this.TopDirectory = false;
			this.AllDirectories = true;
			this.AutoClear = false;
			this.NotShowingAgain = true;
			this.ShowingNextTime = false;
		}
	}
}

namespace Spirit.Funcs.DuplicateNameCheck
{
	public class Lord : FuncsLord
	{
		public Lord()
		{
			string text = null;
			ButtonText = text;
			MenuItemText = text;
			ImageKey = text;
			ShortCut = "Ctrl + Shift +C";
			IsTool = true;
			RenameModel = RenameModel.Both;
			Suffix = string.Empty;
		}

		protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
		{
			if (General.IsEmptyListView(listView)) {
				return;
			}
			try {
				string columnName = General.GetColumnName(dataTable);

				List<string> renameAfter = new List<string>();

				foreach (object obj in dataTable.Rows) {
					DataRow dataRow = (DataRow)obj;
					dataRow["phase"] = "";
					string target = Path.Combine(Path.GetDirectoryName((string)dataRow["fullname"]), (string)dataRow[columnName]).ToLower();

					renameAfter.Add(target);
				}

				foreach (object obj2 in dataTable.Rows) {
					DataRow row = (DataRow)obj2;
					int count = 0;

					string targetPath = Path.Combine(Path.GetDirectoryName((string)row["fullname"]), (string)row[columnName]).ToLower();

					foreach (string path in renameAfter) {
						if (path == targetPath) {
							count++;
						}
					}

					if (count > 1) {
						row["phase"] = "重名";
					}
				}

				listView.Invalidate();
				int num = dataTable.Select("checking='重名'").Length;

				if (num == 0) {
					MessageBox.Show("1、有[重名]标签，就是重名的写入重名的文件。\r\n2、没有[重名]标签，表示没有计算到重名的。\r\n3、请留意是否选择了正确的规则和路算，不同规则，不同路算结果可能也不一样。\r\n4、本功能主要是用来检查重名的现在或重命名后，知道重名的增加了可修改为不重名。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				} else {
					MessageBox.Show("本次检查到了[" + num.ToString() + "]个重名检查，请留意修改规则或检查原因。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}

				listView.Refresh();
				listView.Invalidate(true);
				listView.Focus();
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
	}
}

namespace Spirit.Funcs.Execute
{
	public class FrmRenameFolders : Form
	{
		public FrmRenameFolders(DataTable dataTable)
		{
			sourceTable = dataTable;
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
			progressBar.Maximum = sourceTable.Rows.Count;
			progressBar.Minimum = 0;
			progressBar.Value = 0;
			int num = 0;
			Computer computer = new Computer();
			for (int i = 0; i < sourceTable.Rows.Count; i++) {
				sourceTable.Rows[i]["OldSort"] = i;
			}
			sourceTable.DefaultView.Sort = "DirectoryPath desc";
			DataTable dataTable = sourceTable.DefaultView.ToTable();
			Spirit.Funcs.NamesRepeatedSetting.ConfigInfo cfg = CfgsHelper.Get(new Spirit.Funcs.NamesRepeatedSetting.ConfigInfo(), null);
			foreach (object obj in dataTable.Rows) {
				DataRow dataRow = (DataRow)obj;
				try {
					num++;
					progressBar.Value = num;
					string oldPath = ((string)dataRow["FieldNameOld"]).Trim();
					string oldName = ((string)dataRow["FieldName"]).Trim();
					string newFileName = ((string)dataRow["NewFileName"]).Trim();
					string directoryName = Path.GetDirectoryName(oldPath);
					string newPath = Path.Combine(directoryName, newFileName);
					if (oldName == newFileName) {
						dataRow["phase"] = "原来与改变为一样";
						continue;
					}
					if (!Directory.Exists(newPath)) {
						computer.FileSystem.RenameDirectory(oldPath, newFileName);

						dataRow["fullname"] = newPath.ToLower();
						dataRow["FieldNameOld"] = newPath;
						dataRow["FieldName"] = newFileName;
						dataRow["NewFileName"] = newFileName;
						dataRow["phase"] = "已重命名";
						continue;
					}
					if (oldPath.ToLower() == newPath.ToLower()) {
						string name = Guid.NewGuid().ToString();
						string sourceDirName = Path.Combine(directoryName, name);
						computer.FileSystem.RenameDirectory(oldPath, name);
						computer.FileSystem.RenameDirectory(sourceDirName, newFileName);

						dataRow["fullname"] = newPath.ToLower();
						dataRow["FieldNameOld"] = newPath;
						dataRow["FieldName"] = newFileName;
						dataRow["NewFileName"] = newFileName;
						dataRow["phase"] = "已重命名";
						continue;
					}
					if (cfg.Warning) {
						dataRow["phase"] = "文件已存在";
						continue;
					}
					string uniquePath = FrmRenameFolders.GetUniqueDirectoryName(oldPath, newFileName, cfg.Pattern);

					string newName = Path.GetFileName(uniquePath);
					computer.FileSystem.RenameDirectory(oldPath, newName);

					dataRow["fullname"] = uniquePath.ToLower();
					dataRow["FieldNameOld"] = uniquePath;
					dataRow["FieldName"] = newName;
					dataRow["NewFileName"] = newName;
					dataRow["phase"] = "已重命名";
				} catch (Exception ex) {
					dataRow["phase"] = "重命名失败，错误：" + ex.Message;
					if (ex.Message.StartsWith("拒绝访问。")) {
						dataRow["phase"] = "权限不足,重命名失败";
					}
				}
			}
			dataTable.DefaultView.Sort = "OldSort";
			NewDataTable = dataTable.DefaultView.ToTable();
			DialogResult = DialogResult.OK;
		}

		private static string GetUniqueDirectoryName(string path, string name, string pattern)
		{
			string directoryName = Path.GetDirectoryName(path);

			string fileName = Path.Combine(directoryName, name);

			int num = 1;

			while (Directory.Exists(fileName)) {
				fileName = Path.Combine(directoryName, name + pattern.Replace("<变量序号>", num.ToString()));

				num++;
			}
			return fileName;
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
}
