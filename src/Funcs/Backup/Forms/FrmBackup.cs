/*
 * Progress dialog that, on a background thread, makes each listed file carry a backup-name
 * property equal to its current file name, then counts how many rows match. For each path in 路径1
 * it reads the stored name and, when it differs, replaces it through DeleteBackupName then
 * SetBackupName and reads it back. Success and Failure are filled only after every row is handled,
 * for the caller to read once the dialog returns OK.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Spirit.Funcs.Backup.Forms;

public class FrmBackup : Form
{
	private Thread thread;

	private System.Data.DataTable dataTable;

	private int _success;

	private int _failure;

	private System.ComponentModel.IContainer components;

	private System.Windows.Forms.ProgressBar barProcess;

	public int Success
	{
		get
		{
			return _success;
		}
		private set
		{
			_success = value;
		}
	}

	public int Failure
	{
		get
		{
			return _failure;
		}
		private set
		{
			_failure = value;
		}
	}

	public FrmBackup(System.Data.DataTable dataTable)
	{
		this.dataTable = dataTable;
		InitializeComponent();
		base.FormClosing += delegate
		{
			if (thread != null && thread.IsAlive)
			{
				thread.Abort();
				thread.Join();
			}
		};
	}

	private void FrmBackup_Load(object sender, EventArgs e)
	{
		thread = new Thread(Process);
		thread.Start();
	}

	private void Process()
	{
		Thread.Sleep(100);
		Invoke((MethodInvoker)delegate
		{
			barProcess.Value = 0;
			barProcess.Minimum = 0;
			barProcess.Maximum = dataTable.Rows.Count;
		});
		foreach (System.Data.DataRow row in dataTable.Rows)
		{
			row["备注"] = "";
			string backupName = string.Empty;
			string path = (string)row["路径1"];
			try
			{
				backupName = FileNameMgr.GetBackupName(path);
				// E.g. a file renamed from a.docx to b.docx still holds "a.docx", so the property
				// becomes "b.docx"; a file with no property reads as "" and is rewritten too.
				if (backupName != Path.GetFileName(path))
				{
					// Deleting first is needed because SetBackupName adds a property without
					// removing an existing one.
					FileNameMgr.DeleteBackupName(path);
					FileNameMgr.SetBackupName(path);
					backupName = FileNameMgr.GetBackupName(path);
				}
			}
			catch (Exception ex)
			{
				// backupName keeps the last value read, so a failed rewrite leaves the old name in
				// 备份.
				row["备注"] = ex.Message;
			}
			finally
			{
				BeginInvoke((MethodInvoker)delegate { barProcess.Value++; });
			}
			row["备份"] = backupName;
			// A missing file overwrites any exception message in 备注.
			if (!File.Exists(path))
			{
				row["备注"] = "文件不存在！";
			}
		}
		Success = 0;
		Failure = 0;
		foreach (System.Data.DataRow row in dataTable.Rows)
		{
			string path = (string)row["路径1"];
			string fileName = Path.GetFileName(path);
			string backupName = (string)row["备份"];
			// Counting compares the 备份 column, so rows whose read returned "" count as failures.
			if (fileName == backupName)
			{
				Success++;
			}
			else
			{
				Failure++;
			}
		}
		Thread.Sleep(100);
		BeginInvoke((MethodInvoker)delegate { base.DialogResult = DialogResult.OK; });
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
		this.barProcess = new System.Windows.Forms.ProgressBar();
		base.SuspendLayout();
		this.barProcess.Location = new System.Drawing.Point(46, 45);
		this.barProcess.Name = "progressBar";
		this.barProcess.Size = new System.Drawing.Size(432, 23);
		this.barProcess.TabIndex = 1;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(524, 112);
		base.Controls.Add(this.barProcess);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = "FrmBackup";
		base.ShowInTaskbar = false;
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "正在备份……";
		base.Load += new System.EventHandler(FrmBackup_Load);
		base.ResumeLayout(false);
	}
}
