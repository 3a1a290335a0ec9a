/*
 * Loads a JSON list written by the export command and replaces the current data table with it.
 * Rows are copied into a clone of the current schema, so the file must contain every current
 * column. Extra columns in the file are ignored. On any failure a warning is shown and dataTable
 * keeps its old value. In every case the finally block refreshes the list view, sets its virtual
 * size and updates the status text from whichever table is current.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Security.AccessControl;
using Spirit.Model;
using Spirit.Utils.Common;
using Newtonsoft.Json;
using System.Text;

namespace Spirit.Funcs.ListImporting
{
    public class Lord : FuncsLord
    {
        public Lord()
        {
            string s = StringTable.Get(7016);
            ButtonText = s;
            MenuItemText = s;
            ImageKey = s;
            ShortCut = StringTable.Get(36488);
            IsTool = true;
            RenameModel = RenameModel.Both;
            Suffix = StringTable.Get(14566);
            DataRequired = false;
        }

        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                if (RenameHelper.GetRenameType(dataTable) == RenameType.Single)
                {
                    openFileDialog.Filter = StringTable.Get(36494);
                }
                else
                {
                    openFileDialog.Filter = StringTable.Get(36528);
                }
                if (openFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                listView.FindForm().Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // If deserialization yields null, an empty table is used instead. That table then
                // fails the column check below whenever the current table has any columns.
                DataTable imported = JsonConvert.DeserializeObject<DataTable>(File.ReadAllText(openFileDialog.FileName, Encoding.UTF8)) ?? new DataTable();
                DataTable table = dataTable.Clone();
                // Every column is checked before any row is copied, so a mismatched file never
                // produces a partly filled table.
                foreach (DataColumn column in table.Columns)
                {
                    if (!imported.Columns.Contains(column.ColumnName))
                    {
                        throw new Exception("不是本窗口导出的列表（缺少列 " + column.ColumnName + "）");
                    }
                }
                foreach (DataRow dr in imported.Rows)
                {
                    DataRow row = table.NewRow();
                    foreach (DataColumn column in table.Columns)
                    {
                        // Values are looked up by column name, so the column order in the file
                        // does not matter. A value that cannot be stored in the column's type
                        // throws and is reported by the catch below.
                        row[column] = dr[column.ColumnName];
                    }
                    table.Rows.Add(row);
                }
                // The ref parameter is replaced only after every row has been copied.
                dataTable = table;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, StringTable.Get(398), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                listView.FindForm().Cursor = System.Windows.Forms.Cursors.Default;
                listView.Refresh();
                listView.Invalidate(true);
                listView.Focus();
                // VirtualListSize follows the current row count, so the list view shows the new
                // rows after an import. It still runs after a cancel or an error, when it simply
                // re-applies the old count.
                listView.VirtualListSize = dataTable.Rows.Count;
                labelStatus.Text = dataTable.Rows.Count.ToString() + StringTable.Get(14168);
            }
        }
    }
}
