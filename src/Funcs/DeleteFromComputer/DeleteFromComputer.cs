using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Resources;
using System.Runtime.CompilerServices;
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
	public class FrmRun : Form
	{
		private Thread thread_0;

		private DataTable dataTable_0;

		private ListView listView_0;

		private DataTable newDataTable;

		private IContainer icontainer_0;

		private ProgressBar progressBar1;

		private List<DataRow> rows;

		private int deleted;

		public DataTable NewDataTable
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return newDataTable;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				newDataTable = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FrmRun(DataTable dataTable, ListView listView)
		{
			listView_0 = listView;
			dataTable_0 = dataTable;
			InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Delete()
		{
			try
			{
				RenameType renameType = RenameHelper.GetRenameType(dataTable_0);
				foreach (DataRow dataRow in rows)
				{
					string text = (string)dataRow[Row.Path];
					if (renameType == RenameType.File)
					{
						if (File.Exists(text))
						{
							File.Delete(text);
						}
					}
					else if (Directory.Exists(text))
					{
						Directory.Delete(text, recursive: true);
					}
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

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FrmRun_Load(object sender, EventArgs e)
		{
			base.Cursor = Cursors.Default;
			rows = new List<DataRow>();
			foreach (int selectedIndex in listView_0.SelectedIndices)
			{
				rows.Add((DataRow)listView_0.Items[selectedIndex].Tag);
			}
			progressBar1.Value = 0;
			progressBar1.Minimum = 0;
			progressBar1.Maximum = rows.Count;
			base.FormClosing += FrmRun_FormClosing;
			thread_0 = new Thread(Delete);
			thread_0.Start();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FrmRun_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (thread_0 != null && thread_0.IsAlive)
			{
				thread_0.Abort();
				thread_0.Join();
			}
			for (int i = 0; i < deleted; i++)
			{
				dataTable_0.Rows.Remove(rows[i]);
			}
			listView_0.VirtualListSize = dataTable_0.Rows.Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && icontainer_0 != null)
			{
				icontainer_0.Dispose();
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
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
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Lord()
		{
			base.ButtonText = (base.MenuItemText = (base.ImageKey = "删除文件或文件夹"));
			ShortCut = string.Empty;
			base.IsTool = true;
			base.RenameModel = RenameModel.Both;
			Suffix = string.Empty;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
		{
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
			listView.VirtualListSize = dataTable.Rows.Count;
			listView.Invalidate();
			labelStatus.Text = dataTable.Rows.Count + " 个文件";
		}
	}
}
