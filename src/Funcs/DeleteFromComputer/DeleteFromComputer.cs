using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using Spirit.Funcs;
using Spirit.Funcs.DeleteFromComputer;
using Spirit.Model;
using Spirit.Utils.Common;
using Spirit.Utils.Common.Defines;

namespace Spirit.Funcs.DeleteFromComputer
{
	/// <summary>
	/// Deletes the selected items on a worker thread, advancing one progress step per item.
	/// </summary>
	public class FrmRun : Form
	{
		private Thread thread;

		private DataTable mainTable;

		private ListView mainListView;

		private DataTable newDataTable;

		private IContainer components;

		private ProgressBar progressBar1;

		private List<DataRow> rows;

		private int deleted;

		public DataTable NewDataTable
		{
			get
			{
				return newDataTable;
			}
			set
			{
				newDataTable = value;
			}
		}

		public FrmRun(DataTable dataTable, ListView listView)
		{
			mainListView = listView;
			mainTable = dataTable;
			InitializeComponent();
		}

		private void Delete()
		{
			try
			{
				RenameType renameType = RenameHelper.GetRenameType(mainTable);
				foreach (DataRow dataRow in rows)
				{
					string path = (string)dataRow[Row.Path];
					if (renameType == RenameType.File)
					{
						// A path that no longer exists is skipped but still counted, so its row is
						// removed from the list as well.
						if (File.Exists(path))
						{
							File.Delete(path);
						}
					}
					else if (Directory.Exists(path))
					{
						// Recursive: the folder's whole contents are deleted too.
						Directory.Delete(path, recursive: true);
					}
					// deleted counts leading entries of rows, in order. The rows before it are
					// done, and FormClosing removes exactly those.
					deleted++;
					BeginInvoke(new MethodInvoker(delegate { progressBar1.Value++; }));
				}
			}
			catch (ThreadAbortException)
			{
			}
			catch (Exception ex)
			{
				Invoke(new MethodInvoker(delegate { MessageBox.Show(ex.Message, "删除文件或文件夹", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }));
			}
			// 删除出错后也关闭窗口；列表行在界面线程中移除（FrmRun_FormClosing）
			BeginInvoke(new MethodInvoker(delegate { DialogResult = DialogResult.OK; }));
		}

		private void FrmRun_Load(object sender, EventArgs e)
		{
			base.Cursor = Cursors.Default;
			rows = new List<DataRow>();
			// Rows are taken from each item's Tag, in selection order, before the worker starts.
			foreach (int selectedIndex in mainListView.SelectedIndices)
			{
				rows.Add((DataRow)mainListView.Items[selectedIndex].Tag);
			}
			progressBar1.Value = 0;
			progressBar1.Minimum = 0;
			// One step per row. With nothing selected, the worker finishes at once and nothing is
			// removed.
			progressBar1.Maximum = rows.Count;
			base.FormClosing += FrmRun_FormClosing;
			thread = new Thread(Delete);
			thread.Start();
		}

		private void FrmRun_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The worker is stopped first so that deleted no longer changes while rows are
			// removed.
			if (thread != null && thread.IsAlive)
			{
				thread.Abort();
				thread.Join();
			}
			// Example: 5 rows selected and the third fails, so deleted is 2 and only rows[0] and
			// rows[1] are removed.
			for (int i = 0; i < deleted; i++)
			{
				mainTable.Rows.Remove(rows[i]);
			}
			mainListView.VirtualListSize = mainTable.Rows.Count;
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
			progressBar1 = new ProgressBar();
			SuspendLayout();
			progressBar1.Location = new Point(28, 36);
			progressBar1.Name = "progressBar1";
			progressBar1.Size = new Size(382, 23);
			progressBar1.TabIndex = 0;
			AutoScaleDimensions = new SizeF(7f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(442, 105);
			Controls.Add(progressBar1);
			Font = new Font("微软雅黑 Light", 10f);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FrmDelete";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "删除文件或文件夹";
			base.Load += new EventHandler(FrmRun_Load);
			ResumeLayout(performLayout: false);
		}
	}
	public class Lord : FuncsLord
	{
		public Lord()
		{
			base.ButtonText = base.MenuItemText = base.ImageKey = "删除文件或文件夹";
			ShortCut = string.Empty;
			base.IsTool = true;
			base.RenameModel = RenameModel.Both;
			Suffix = string.Empty;
		}

		protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
		{
			// Any answer other than Yes leaves the disk and the list unchanged.
			if (MessageBox.Show((RenameHelper.GetRenameType(dataTable) == RenameType.File) ? "确定要删除选中的文件吗?" : "确定要删除选中的文件夹?", "删除文件或文件夹", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}
			try
			{
				using FrmRun frmRun = new FrmRun(dataTable, listView);
				frmRun.ShowDialog();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "删除文件或文件夹", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			// The list is resynced even after an exception, because some rows may already have
			// been removed.
			listView.VirtualListSize = dataTable.Rows.Count;
			listView.Invalidate();
			labelStatus.Text = dataTable.Rows.Count + " 个文件";
		}
	}
}
