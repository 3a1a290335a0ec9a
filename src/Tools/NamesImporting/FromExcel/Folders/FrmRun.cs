/*
 * Shows a progress window while a worker thread reads one column of the configured Excel file. It
 * keeps the non-empty values and passes them, with the supplied DataTable, to
 * NamesImportingHelper.Import. Loading the form starts the thread, and all UI work from that
 * thread goes through Invoke or BeginInvoke. The form closes with OK on success, or with Cancel
 * after showing the error.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Data;
using Spirit.Tools.NamesImporting.FromExcel.Files;

namespace Spirit.Tools.NamesImporting.FromExcel.Folders
{
	/// <summary>
	/// 名字导入器名字导入
	/// </summary>
	public partial class FrmRun : Form
	{
		DataTable dataTable;

		ConfigInfo config;

		Thread importThread;

		DataTable newDataTable;
		/// <summary>
		/// 新数据
		/// </summary>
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

		public FrmRun(DataTable dataTable, ConfigInfo configInfo)
		{
			config = configInfo;
			this.dataTable = dataTable;
			InitializeComponent();
		}

		void ImportNames()
		{
			DialogResult dialogResult = DialogResult.OK;
			try
			{
				// Disables every control on the UI thread before the slow read starts.
				Invoke((MethodInvoker)delegate
				{
					Cursor = Cursors.WaitCursor;
					foreach (object control in Controls)
					{
						((Control)control).Enabled = false;
					}
					Cursor = Cursors.WaitCursor;
				});
				DataTable table = ExcelImport.GetDataTable(config.FileName, config.ColumnIndex);
				List<string> list = new List<string>();
				foreach (DataRow row in table.Rows)
				{
					// The cast assumes each cell is a string. Empty strings are skipped, and a
					// cell that is not a string throws into the catch below, which ends with
					// Cancel.
					string name = (string)row["第n列"];
					if (!(name == ""))
					{
						list.Add(name);
					}
				}
				// Import runs on the UI thread and takes dataTable by ref, so it can replace the
				// form's table.
				Invoke((MethodInvoker)delegate { NamesImportingHelper.Import(list, ref dataTable); });
			}
			catch (ThreadAbortException)
			{
			}
			catch (Exception ex)
			{
				Invoke((MethodInvoker)delegate { MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); });
				dialogResult = DialogResult.Cancel;
			}
			finally
			{
				BeginInvoke((MethodInvoker)delegate { Cursor = Cursors.Default; });
			}
			// Queued after the finally block, so the cursor reset runs first; setting DialogResult
			// then closes the form.
			BeginInvoke(new MethodInvoker(delegate { DialogResult = dialogResult; }));
		}

		void FrmRun_Load(object sender, EventArgs e)
		{
			FormClosing += new FormClosingEventHandler(FrmRun_FormClosing);
			importThread = new Thread(ImportNames);
			// Queues the thread start so it runs only after the Load handler has returned.
			BeginInvoke((MethodInvoker)delegate { importThread.Start(); });
		}

		void FrmRun_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing while the import is still running aborts the worker and waits for it to end.
			if (importThread != null && importThread.IsAlive && importThread != Thread.CurrentThread)
			{
				importThread.Abort();
				importThread.Join();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
