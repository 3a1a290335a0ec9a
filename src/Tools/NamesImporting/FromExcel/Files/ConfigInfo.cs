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
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return fileName;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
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
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return columnIndex;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				columnIndex = value;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ConfigInfo()
		{
			FileName = "";
			ColumnIndex = 1;
		}
	}
}
