/*
 * Keeps a ListView in step with the DataTable behind it, whose VirtualListSize follows the row
 * count. It restores new names from the original column, empties the list, re-sorts by a clicked
 * column, opens Explorer at a row's file and aborts worker threads, and every table change ends
 * with Invalidate so the list redraws.
 */
using Spirit.Utils.Common;
using System.Data;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace Spirit.Utils.Common
{
	internal class DataListViewHelper
	{
		public static void ResetNewNames(ListView listView, DataTable dataTable)
		{
			string columnName = General.GetColumnName(dataTable);
			if (columnName == General.NewFileName)
			{
				foreach (DataRow dataRow in dataTable.Rows)
				{
					dataRow[columnName] = dataRow[General.Original];
				}
			}
			else
			{
				foreach (DataRow dataRow in dataTable.Rows)
				{
					dataRow[columnName] = dataRow[General.Original];
				}
			}
			listView.Invalidate();
		}

		public static void ClearList(ListView listView, DataTable dataTable, ToolStripStatusLabel labelTotal)
		{
			dataTable.Rows.Clear();
			listView.VirtualListSize = 0;
			listView.Invalidate();
			labelTotal.Text = "共 0 个文件(夹)";
		}

		public static void SortByColumn(ListView listView, ColumnClickEventArgs e, ref DataTable dataTable)
		{
			if (listView.Items.Count == 0)
			{
				return;
			}
			ColumnHeader columnHeader = listView.Columns[e.Column];
			// The header Tag stores the last sort order, so the first click sorts ascending and
			// later clicks alternate.
			string order = (columnHeader.Tag == null) ? "" : ((string)columnHeader.Tag);
			if (order == "" || order == "DESC")
			{
				order = "ASC";
			}
			else
			{
				order = "DESC";
			}
			columnHeader.Tag = order;
			// The header's Name is used as the DataTable column to sort on, so it must match a
			// column name.
			string name = columnHeader.Name;
			DataTable sorted = dataTable.Clone();
			foreach (DataRow row in dataTable.Select("", name + " " + order))
			{
				sorted.ImportRow(row);
			}
			sorted.AcceptChanges();
			// The sorted copy replaces the caller's table through ref.
			dataTable = sorted;
			listView.VirtualListSize = dataTable.Rows.Count;
			listView.Invalidate();
		}

		public static void OpenFileLocation(ListView listView)
		{
			if (listView.SelectedIndices.Count == 0)
			{
				return;
			}
			// The item Tag holds the row, and only the first selected item's RN_FilePath is passed
			// to Explorer's /select switch.
			DataRow dataRow = (DataRow)listView.Items[listView.SelectedIndices[0]].Tag;
			Process.Start("explorer.exe", "/select,\"" + (string)dataRow["RN_FilePath"] + "\"");
		}

		public static void AbortThreads(Thread[] threads)
		{
			foreach (Thread thread in threads)
			{
				// Null slots and threads that have already ended are skipped.
				if (thread != null && thread.IsAlive)
				{
					thread.Abort();
				}
			}
		}
	}
}
