using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Runtime.Versioning;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.VisualBasic;
using Spirit.Model;
using Spirit.Utils.Common;
using Spirit.Utils.Common.Defines;

namespace Spirit.Funcs.CrazyRandom
{
	/// <summary>
	/// Tip dialog. Its checkbox value is kept only when the dialog is closed with the OK button.
	/// </summary>
	public class FrmMain : Form
	{
		private bool dontShowItAgainNextTime;

		private IContainer components;

		private CheckBox checkBox1;

		private Button button1;

		private Label label1;

		private Label label2;

		public bool DontShowItAgainNextTime
		{
			get
			{
				return dontShowItAgainNextTime;
			}
			set
			{
				dontShowItAgainNextTime = value;
			}
		}

		public FrmMain()
		{
			InitializeComponent();
		}

		private void button1_Click(object sender, EventArgs e)
		{
			DontShowItAgainNextTime = checkBox1.Checked;
			base.DialogResult = DialogResult.OK;
		}

		private void FrmMain_Load(object sender, EventArgs e)
		{
			base.AcceptButton = button1;
			base.KeyPreview = true;
			base.KeyDown += FrmMain_KeyDown;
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
			checkBox1 = new CheckBox();
			button1 = new Button();
			label1 = new Label();
			label2 = new Label();
			SuspendLayout();
			checkBox1.AutoSize = true;
			checkBox1.Location = new Point(12, 177);
			checkBox1.Name = "checkBox1";
			checkBox1.Size = new Size(96, 16);
			checkBox1.TabIndex = 0;
			checkBox1.Text = "下次不再提示";
			checkBox1.UseVisualStyleBackColor = true;
			button1.Location = new Point(400, 173);
			button1.Name = "button1";
			button1.Size = new Size(75, 23);
			button1.TabIndex = 1;
			button1.Text = "确定";
			button1.UseVisualStyleBackColor = true;
			button1.Click += new EventHandler(button1_Click);
			label1.AutoSize = true;
			label1.Font = new Font("微软雅黑", 9f);
			label1.ForeColor = Color.Red;
			label1.Location = new Point(33, 92);
			label1.Name = "label1";
			label1.Size = new Size(413, 12);
			label1.TabIndex = 9;
			label1.Text = "6、笔顺排序：把参与排序的汉字按照第一个笔画、第二个笔画、第三个笔画、......逐字排序";
			label2.AutoSize = true;
			label2.Font = new Font("微软雅黑", 9f);
			label2.ForeColor = Color.Red;
			label2.Location = new Point(33, 62);
			label2.Name = "label2";
			label2.Size = new Size(437, 12);
			label2.TabIndex = 8;
			label2.Text = "5、文件加汉字笔划排序：根据汉字的笔划顺序给文件加汉字序号。先横后竖、先撇后捺、横与竖交";
			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.White;
			base.ClientSize = new Size(487, 209);
			Controls.Add(label1);
			Controls.Add(label2);
			Controls.Add(button1);
			Controls.Add(checkBox1);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FrmTips";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "提示";
			base.Load += new EventHandler(FrmMain_Load);
			ResumeLayout(performLayout: false);
			PerformLayout();
		}

		private void FrmMain_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				// Escape ends the dialog with Cancel, so the checkbox is ignored.
				base.DialogResult = DialogResult.Cancel;
			}
		}
	}
	public class Lord : FuncsLord
	{
		public Lord()
		{
			base.ButtonText = (base.MenuItemText = (base.ImageKey = "疯狂排序/随机排序"));
			ShortCut = (Keys.Control | Keys.Alt | Keys.Down).ToString();
			base.IsTool = true;
			base.RenameModel = RenameModel.Both;
			Suffix = string.Empty;
		}

		/// <summary>
		/// The marker file's name is the tip text. Once the file exists the tip is never shown
		/// again. Any I/O error is swallowed so the tip can never stop the shuffle.
		/// </summary>
		public static void ShowTip()
		{
			try
			{
				string tipOffFile = Path.Combine(Application.StartupPath, "可以使用的快捷键还有：F5（预览）、F6（执行操作）、Ctrl + Delete键（删除并排序）.txt");
				if (!File.Exists(tipOffFile))
				{
					using FrmMain frmMain = new FrmMain();
					if (frmMain.ShowDialog() == DialogResult.OK && frmMain.DontShowItAgainNextTime)
					{
						File.WriteAllText(tipOffFile, "");
					}
				}
			}
			catch
			{
			}
		}

		protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
		{
			if (General.IsEmptyListView(listView))
			{
				return;
			}
			// Single-row tables are refused here. An empty list already returned above.
			if (dataTable.Rows.Count == 1)
			{
				MsgBoxs.ShowWarning("只有一行数据，不用疯狂排序了!");
				return;
			}
			ShowTip();
			try
			{
				Random random = new Random();
				DataTable remainingTable = dataTable.Clone();
				foreach (DataRow row in dataTable.Rows)
				{
					remainingTable.ImportRow(row);
				}
				DataTable shuffledTable = dataTable.Clone();
				// The count is read before the loop because remainingTable shrinks by one row on
				// each pass. For example, 5 rows give 5 picks from pools of 5, 4, 3, 2 and 1.
				int count = dataTable.Rows.Count;
				for (int i = 0; i <= count - 1; i++)
				{
					int index = random.Next(0, remainingTable.Rows.Count);
					DataRow dataRow = remainingTable.Rows[index];
					// The row is imported before it is removed from the pool. Each remaining row
					// is equally likely at every step, so every order is equally likely.
					shuffledTable.ImportRow(dataRow);
					remainingTable.Rows.Remove(dataRow);
				}
				dataTable = shuffledTable;
				listView.Refresh();
				listView.Invalidate(invalidateChildren: true);
				listView.Focus();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "实话实说", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
	}
}
