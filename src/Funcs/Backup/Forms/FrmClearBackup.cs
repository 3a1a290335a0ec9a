/*
 * Progress dialog that removes the backup-name property from each file listed in 路径1 on a
 * background thread, clears the row's 备份 column and notes a missing file in 备注. It ends with
 * DialogResult.OK, and closing early aborts the worker.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Spirit.Funcs.Backup.Forms;

public class FrmClearBackup : Form
{
	private Thread thread;

	private System.Data.DataTable dataTable;

	private System.ComponentModel.IContainer components;

	private System.Windows.Forms.ProgressBar barProcess;

	public FrmClearBackup(System.Data.DataTable dataTable)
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

	private void FrmClearBackup_Load(object sender, EventArgs e)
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
			string path = (string)row["路径1"];
			try
			{
				// DeleteBackupName swallows errors while opening or editing the file, so 备份 is
				// cleared even when nothing was removed.
				FileNameMgr.DeleteBackupName(path);
				row["备注"] = ((!File.Exists(path)) ? "文件不存在！" : "");
				row["备份"] = "";
			}
			catch (Exception ex)
			{
				// On an exception 备份 keeps its previous value.
				row["备注"] = ex.Message;
			}
			finally
			{
				BeginInvoke((MethodInvoker)delegate { barProcess.Value++; });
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
		base.Name = "FrmClearBackup";
		base.ShowInTaskbar = false;
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "正在清除……";
		base.Load += new System.EventHandler(FrmClearBackup_Load);
		base.ResumeLayout(false);
	}
}
