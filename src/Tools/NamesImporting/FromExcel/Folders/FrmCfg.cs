/*
 * Lets the user pick an .xls file and a column number, starting from the ConfigInfo passed in. On
 * load the form fills its text boxes from that config and attaches its button handlers. OK checks
 * the path, the extension and the column, then replaces the config with a new object and closes
 * with DialogResult.OK. Cancel leaves the passed-in config as the value of Config.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using Spirit.Tools.NamesImporting.FromExcel.Files;

namespace Spirit.Tools.NamesImporting.FromExcel.Folders
{
	/// <summary>
	/// 名字导入器配置
	/// </summary>
	public partial class FrmCfg : Form
	{

		List<string> names;
		public List<string> Names
		{
			get
			{
				return names;
			}
			private set
			{
				names = value;
			}
		}

		public ConfigInfo Config
		{
			get
			{
				return config;
			}
		}

		/// <summary>
		/// Starts as the caller's object. OKb_Click swaps in a new instance rather than editing
		/// this one, so the caller's original object is left unchanged.
		/// </summary>
		ConfigInfo config;

		public FrmCfg(ConfigInfo configInfo)
		{
			config = configInfo;
			InitializeComponent();
		}

		void FrmCfg_Load(object sender, EventArgs e)
		{
			TxTColumnIndex.TextAlign = HorizontalAlignment.Center;
			AcceptButton = OKb;
			CancelButton = CancelB;
			// Handlers are attached here, not in InitializeComponent, so the buttons only react
			// once the form has loaded.
			CancelB.Click += CancelB_Click;
			OKb.Click += OKb_Click;
			BrowseB.Click += BrowseB_Click;
			TxtFileName.Text = config.FileName;
			TxTColumnIndex.Text = config.ColumnIndex.ToString();
		}

		void BrowseB_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "Excel表格(*.xls)|*.xls";
			// Existing text seeds the dialog. An existing file preselects only its file name;
			// otherwise the file's folder becomes the start folder, if that folder exists.
			string fileName = TxtFileName.Text.Trim();
			if (fileName != "")
			{
				// Path calls can throw on malformed text, and the empty catch then leaves the
				// dialog at its defaults.
				try
				{
					if (File.Exists(fileName))
					{
						openFileDialog.FileName = Path.GetFileName(fileName);
					}
					else
					{
						string directory = Path.GetDirectoryName(fileName);
						if (Directory.Exists(directory))
						{
							openFileDialog.InitialDirectory = directory;
						}
					}
				}
				catch
				{
				}
			}
			openFileDialog.DefaultExt = ".xls";
			if (openFileDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			TxtFileName.Text = openFileDialog.FileName;
		}

		void OKb_Click(object sender, EventArgs e)
		{
			ConfigInfo configInfo = new ConfigInfo();
			configInfo.FileName = TxtFileName.Text.Trim();
			// Checks run in this order: the file exists, it has an .xls extension in any letter
			// case, and the column is valid. The first failure shows a message and keeps the
			// dialog open.
			if (!File.Exists(configInfo.FileName))
			{
				MessageBox.Show("excel文件不存在，请重新选择文件。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			if (Path.GetExtension(configInfo.FileName).Trim().ToLower() != ".xls")
			{
				MessageBox.Show("文件类型不正确，只支持.xls", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			int columnIndex;
			// Rejects non-numbers and anything at or below zero, such as "0" or "-2"; "3" gives
			// column 3.
			if (!int.TryParse(TxTColumnIndex.Text.Trim(), out columnIndex) || columnIndex <= 0)
			{
				MessageBox.Show("列序号必须为大于0的整数。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				TxTColumnIndex.Focus();
				return;
			}
			configInfo.ColumnIndex = columnIndex;
			config = configInfo;
			// Setting DialogResult closes the modal form, and ShowDialog returns OK.
			DialogResult = DialogResult.OK;
		}

		void CancelB_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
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
