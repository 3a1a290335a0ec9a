/*
 * Shows a progress window that converts the numbers in each row's new name on a worker thread.
 * Form_Load starts Run, and Run copies the incoming table and rewrites the name column of the copy
 * row by row with NumberConverter. Run touches the form only through Invoke or BeginInvoke. When
 * it finishes it sets DialogResult, which closes the modal window, and the caller reads
 * NewDataTable only on OK. Closing the window while the worker still runs aborts it and joins it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.IO;
using System.Windows.Forms;
using Spirit.Utils.Common;

namespace Spirit.Funcs.Number2Chinese
{
	/// <summary>
	/// 执行窗口。
	/// </summary>
	public class FrmRun: Form
	{
		/// <summary>
		/// Filled by Run with the converted copy. The caller should read it only when the dialog
		/// ends with OK.
		/// </summary>
		public DataTable NewDataTable { get; set; }
		private Thread _thread;

		
		private DataTable dataTable;
		private ConfigInfo configInfo;
		
		/// <summary>
		/// 构造器。
		/// </summary>
		/// <param name="dataTable">相关数据列表。</param>
		/// <param name="configInfo">配置信息。</param>
		public FrmRun(DataTable dataTable, ConfigInfo configInfo) {
			this.configInfo = configInfo;
			this.dataTable = dataTable;
			
			InitializeComponent();
		}
		/// <summary>
		/// 执行方法。
		/// </summary>
		private void Run() {
			// Stays OK unless a catch block below sees an ordinary exception. A thread abort
			// leaves it unchanged.
			DialogResult dialogResult = DialogResult.OK;
			try{
				Invoke((MethodInvoker)delegate { this.Cursor = Cursors.WaitCursor; });
				
				// Clone copies only the schema and ImportRow then copies each row, so the edits
				// below leave the caller's table untouched.
				NewDataTable = dataTable.Clone();
				foreach (DataRow drTemp in dataTable.Rows) {
					NewDataTable.ImportRow(drTemp);
				}
				
				List<string> existNames = new List<string>();
				
				foreach (DataRow drTemp in NewDataTable.Rows) {
					string name = (string)drTemp[ Const.GetColumnName("E1903041435") ];
					existNames.Add(name.Trim().ToLower()	);
				}

				try {
					Invoke((MethodInvoker)delegate {
						foreach(Control c in this.Controls)c.Enabled = false;
						
						progressBar1.Enabled = true;
						progressBar1.Minimum = 0;
						// One step per row. The loop adds one before it handles each row, so the
						// bar is full after the last row.
						progressBar1.Maximum = this.NewDataTable.Rows.Count;
						progressBar1.Value = 0;
						
						this.Cursor = Cursors.WaitCursor;
					});
					
					string columnName = General.GetColumnName(this.NewDataTable);
					foreach (DataRow dr in this.NewDataTable.Rows) {
						Invoke((MethodInvoker)delegate { this.progressBar1.Value ++; });
						
						//更改编号名字:
						string destFileName = (string)dr[columnName];
						string namePart = destFileName;
						string extension = "";
						// For files only the part before the extension is converted and the
						// extension is put back. For example, song12.mp3 splits into song12 and
						// .mp3 and becomes song一二.mp3, so the 3 in the extension is kept.
						if(RenameHelper.GetRenameType(this.NewDataTable) == Model.RenameType.File){
							namePart = Path.GetFileNameWithoutExtension(destFileName);
							extension = Path.GetExtension(destFileName);
						}
						
						string newNamePart ;
						
						// True turns runs of digits into Chinese digit characters. False maps
						// Chinese digit characters back to 0-9.
						if(configInfo.ChineseNumber){
							newNamePart = NumberConverter.ToChineseNumber(namePart);//转为中文数字
						}
						else{
							newNamePart = NumberConverter.ToArabicNumber(namePart);//转为阿拉伯数字
						}

						dr[columnName] = General.Trim(newNamePart + extension);
					}
					
				}
				catch(ThreadAbortException){}
				catch(Exception ex){
					// A failure shows the message and turns the result into Cancel, so the caller
					// keeps its own table.
					Invoke((MethodInvoker)delegate { MessageBox.Show(ex.Message, Const.GetColumnName("E1111235959"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation); });
					dialogResult = DialogResult.Cancel;
				}
				finally{
					// BeginInvoke only posts the work, so the worker does not wait for the UI
					// thread while the controls and the cursor are restored.
					BeginInvoke((MethodInvoker)delegate {
						foreach(Control c in this.Controls)c.Enabled = true;
						this.Cursor = Cursors.Default;
					});
				}
				
			}
			catch(ThreadAbortException){}
			catch(Exception ex) {
				Invoke((MethodInvoker)delegate { MessageBox.Show(ex.Message, Const.GetColumnName("E1111235959"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation); });
				dialogResult = DialogResult.Cancel;
			}
			finally {
				BeginInvoke((MethodInvoker)delegate { this.Cursor = Cursors.Default; });
			}
			// Setting DialogResult on a modal form closes it, which makes the caller's ShowDialog
			// return this value.
			BeginInvoke((MethodInvoker)delegate { this.DialogResult = dialogResult; });
		}
		#region Event handling
		void Form_Load(object sender, EventArgs e) {
			this.FormClosing += Form_FormClosing;
			
			_thread = new Thread(Run);
			// Posting the start delays the thread until Form_Load has returned and the window is
			// handling messages again.
			BeginInvoke((MethodInvoker)delegate { _thread.Start(); });
		}
		void Form_FormClosing(object sender, FormClosingEventArgs e) {
			// The current-thread check stops a close that is raised on the worker from aborting
			// and joining itself. Join waits until the worker has ended before the close goes on.
			if(_thread != null && _thread.IsAlive && _thread != Thread.CurrentThread) {
				_thread.Abort();
				_thread.Join();
			}
		}
		#endregion
		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 资源清理方法。
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// 绘制窗口。
		/// </summary>
		void InitializeComponent() {
			this.progressBar1 = new ProgressBar();
			this.SuspendLayout();
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new Point(28, 36);
			this.progressBar1.Name = Const.GetColumnName("E182210160913311816");
			this.progressBar1.Size = new Size(382, 23);
			this.progressBar1.TabIndex = 0;
			// 
			// FrmRun
			// 
			this.AutoScaleDimensions = new SizeF(7F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(442, 105);
			this.Controls.Add(this.progressBar1);
			this.Font = new Font(Const.GetColumnName("E20191221084858941"), 10F);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = Const.GetColumnName("E181414280126111432");
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "";
			this.Load += Form_Load;
			this.ResumeLayout(false);
		}

		private System.ComponentModel.IContainer components;
		private ProgressBar progressBar1;
		#endregion
	}
}
