using Spirit.Utils.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace Spirit.Funcs.DuplicateNameCheck
{
	public class Lord : FuncsLord
	{
		public Lord()
		{
			string text = "重名检查";
			ButtonText = text;
			MenuItemText = text;
			ImageKey = text;
			ShortCut = "Ctrl + Shift +C";
			IsTool = true;
			RenameModel = RenameModel.Both;
			Suffix = string.Empty;
		}

		/// <summary>
		/// Marks every row whose target path clashes with another row's. The target is the row's
		/// folder plus the name in the current result column, lowercased so case differences still
		/// count as a clash.
		/// </summary>
		protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
		{
			if (General.IsEmptyListView(listView)) {
				return;
			}
			try {
				string columnName = General.GetColumnName(dataTable);

				List<string> renameAfter = new List<string>();

				foreach (DataRow dataRow in dataTable.Rows) {
					// Cleared first so marks from an earlier check do not linger.
					dataRow["ColumnState"] = "";
					string target = Path.Combine(Path.GetDirectoryName((string)dataRow["ColumnPathFile"]), (string)dataRow[columnName]).ToLower();

					renameAfter.Add(target);
				}

				// Each row's count includes itself, so more than one means another row targets the
				// same path. For example, two rows both becoming d:\x\a.txt each get 2.
				foreach (DataRow row in dataTable.Rows) {
					int count = 0;

					string targetPath = Path.Combine(Path.GetDirectoryName((string)row["ColumnPathFile"]), (string)row[columnName]).ToLower();

					foreach (string path in renameAfter) {
						if (path == targetPath) {
							count++;
						}
					}

					if (count > 1) {
						row["ColumnState"] = "重名";
					}
				}

				listView.Invalidate();
				// Counts marked rows, not groups: one clashing pair reports 2.
				int repeated = dataTable.Select("ColumnState='重名'").Length;

				if (repeated == 0) {
					MessageBox.Show("1、有[重名]标签，就是重名的写入重名的文件。\r\n2、没有[重名]标签，表示没有计算到重名的。\r\n3、请留意是否选择了正确的规则和路算，不同规则，不同路算结果可能也不一样。\r\n4、本功能主要是用来检查重名的现在或重命名后，知道重名的增加了可修改为不重名。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				} else {
					MessageBox.Show("本次检查到了[" + repeated.ToString() + "]个重名检查，请留意修改规则或检查原因。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}

				listView.Refresh();
				listView.Invalidate(true);
				listView.Focus();
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
	}
}
