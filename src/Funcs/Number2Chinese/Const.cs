using System.Collections.Generic;

namespace Spirit.Funcs.Number2Chinese
{
	/// <summary>
	/// 本功能的字符串表（列名、控件名及界面文字）。
	/// </summary>
	static class Const
	{
		/// <summary>
		/// This table holds the column name, the control names and the interface texts. Callers
		/// pass only keys; the indexer throws KeyNotFoundException for any key not listed here.
		/// </summary>
		static readonly Dictionary<string, string> texts = new Dictionary<string, string>
		{
			{ "E1903041435", "ColumnFileNameTrim" },
			{ "E1111235959", "提示" },
			{ "E20191221084858941", "宋体" },
			{ "E20191221082655573", "rb2" },
			{ "E1901210137353159385", "阿拉伯数字转中文数字（12 → 一二）" },
			{ "E181954330415132432", "rb1" },
			{ "E1901210137353159386", "中文数字转阿拉伯数字（一二 → 12）" },
			{ "E18221216112138", "bt_Ok" },
			{ "E1639", "确定" },
			{ "E1901210137353159387", "bt_Cancel" },
			{ "E1901210137353159322", "取消" },
			{ "E16714", "label2" },
			{ "E130839", "方式：" },
			{ "E182210160913311816", "progressBar1" },
			{ "E16226271022236", "FrmCfg" },
			{ "E181414280126111432", "FrmRun" },
		};

		/// <summary>
		/// 按键取得字符串。
		/// </summary>
		public static string GetColumnName(string key)
		{
			// An unknown key throws instead of returning null, so a typo fails where it is made.
			return texts[key];
		}
	}
}
