/*
 * Holds the Excel file path and the column to read names from; the settings dialog edits it and
 * the import dialog reads it.
 */
using System.Windows.Forms;

namespace Spirit.Tools.NamesImporting.FromExcel.Files
{
	/// <summary>
	/// File导入excel配置参数
	/// </summary>
	public class ConfigInfo
	{
		string fileName;
		/// <summary>
		/// 文件名
		/// </summary>
		public string FileName
		{
			get
			{
				return fileName;
			}
			set
			{
				fileName = value;
			}
		}

		int columnIndex;
		/// <summary>
		/// 导入列
		/// </summary>
		public int ColumnIndex
		{
			get
			{
				return columnIndex;
			}
			set
			{
				columnIndex = value;
			}
		}

		public ConfigInfo()
		{
			FileName = "";
			// Columns count from 1, and FrmCfg rejects any value at or below zero.
			ColumnIndex = 1;
		}
	}
}
