/*
 * Progress dialog that appends the given file paths to a shared DataTable on a background thread,
 * skipping hidden files and paths already present. Duplicates are detected by the lowercased,
 * trimmed path kept in column 路径2, and each new row also records the stored backup name read
 * through FileNameMgr. Progress updates and closing with DialogResult.OK are marshalled to the UI
 * thread, and closing early aborts the worker.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Spirit.Funcs.Backup.Forms;

public class FrmAddFiles : Form
{
	private Thread thread;

	private System.Data.DataTable dataTable;

	private string[] _fileNames;

	private System.ComponentModel.IContainer components;

	private System.Windows.Forms.ProgressBar progressBar;

	public FrmAddFiles(System.Data.DataTable dataTable, string[] fileNames)
	{
		this.dataTable = dataTable;
		_fileNames = fileNames;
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

	private void FrmAddFiles_Load(object sender, EventArgs e)
	{
		thread = new Thread(Process);
		thread.Start();
	}

	private void Process()
	{
		Thread.Sleep(100);
		List<string> list = new List<string>();
		// Existing keys are collected once; the list then grows as rows are added so repeats
		// within _fileNames are skipped as well.
		foreach (System.Data.DataRow row in dataTable.Rows)
		{
			list.Add((string)row["路径2"]);
		}
		Invoke((MethodInvoker)delegate
		{
			progressBar.Value = 0;
			progressBar.Minimum = 0;
			progressBar.Maximum = _fileNames.Length;
		});
		foreach (string path in _fileNames)
		{
			// Hidden files are skipped entirely, so the progress bar does not advance for them.
			if ((new FileInfo(path).Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
			{
				System.Data.DataRow dataRow = null;
				try
				{
					if (list.Contains(path.ToLower().Trim()))
					{
						// continue still runs the finally block, so a duplicate advances the
						// progress bar but adds no row because dataRow is still null.
						continue;
					}
					dataRow = dataTable.NewRow();
					dataRow["路径1"] = path.Trim();
					dataRow["路径2"] = path.ToLower().Trim();
					dataRow["原始"] = Path.GetFileName(path);
					dataRow["路径"] = path;
					dataRow["备注"] = "";
					dataRow["备份"] = FileNameMgr.GetBackupName(path);
					list.Add(path.ToLower());
					continue;
				}
				catch (Exception ex)
				{
					// When NewRow already succeeded, the row is still added with the exception
					// message in 备注.
					dataRow["备份"] = "";
					dataRow["备注"] = ex.Message;
					continue;
				}
				finally
				{
					if (dataRow != null)
					{
						dataTable.Rows.Add(dataRow);
					}
					BeginInvoke((MethodInvoker)delegate { progressBar.Value++; });
				}
			}
		}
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
		this.progressBar = new System.Windows.Forms.ProgressBar();
		base.SuspendLayout();
		this.progressBar.Location = new System.Drawing.Point(45, 40);
		this.progressBar.Name = "progressBar";
		this.progressBar.Size = new System.Drawing.Size(432, 23);
		this.progressBar.TabIndex = 0;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(524, 112);
		base.Controls.Add(this.progressBar);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = "FrmAddFiles";
		base.ShowInTaskbar = false;
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "正在添加……";
		base.Load += new System.EventHandler(FrmAddFiles_Load);
		base.ResumeLayout(false);
	}
}
