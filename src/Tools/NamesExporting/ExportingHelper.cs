/*
 * Saves a list of strings to a file the user picks in a save dialog. The text option writes one
 * entry per line. The Excel option wraps the list in a one-column DataTable and hands it to
 * DataTableExcelExportHelper.Export. Cancelling the dialog writes nothing.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Spirit.Tools.NamesExporting.Excel;

namespace Spirit.Tools.NamesExporting
{
    public class ExportingHelper
    {
        public static void SaveAsText(List<string> list)
        {
            var sfd = new SaveFileDialog();
            sfd.Filter = "文本文件|*.txt|所有文件(*.*)|*.*";
            sfd.DefaultExt = ".txt";
            if (sfd.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // Encoding.UTF8 also writes a byte-order mark at the start of the file.
            File.WriteAllLines(sfd.FileName, list.ToArray(), Encoding.UTF8);
        }

        public static void SaveAsExcel(List<string> list)
        {
            var sfd = new SaveFileDialog();
            sfd.Filter = "Excel97-2003|*.xls|所有文件(*.*)|*.*";
            sfd.DefaultExt = ".xls";
            if (sfd.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // The column is created without a type, so it defaults to string, which Export's cast
            // needs. Its name is both the sheet header and the key used when filling rows.
            var dataTable = new DataTable();
            var column = new DataColumn();
            column.ColumnName = "普通文本";
            column.Caption = "普通文本";
            dataTable.Columns.Add(column);

            foreach (string name in list)
            {
                var dr = dataTable.NewRow();
                dr["普通文本"] = name;
                dataTable.Rows.Add(dr);
            }

            DataTableExcelExportHelper.Export(dataTable, sfd.FileName);
        }
    }
}
