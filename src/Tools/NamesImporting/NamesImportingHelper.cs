/*
 * Copies a list of names into the new-name column of a DataTable, one name per row in index order.
 * Import picks the file or folder column from the table's rename type. ForFiles and ForFolders
 * each fill as many rows as the shorter of the row count and the name list, pass each name through
 * General.Trim, and then report the filled count in a message box. Rows beyond the end of the name
 * list keep their current values.
 */
using System.Collections.Generic;
using System.Data;
using Spirit.Model;
using Spirit.Utils.Common;

namespace Spirit.Tools.NamesImporting
{
    public class NamesImportingHelper
    {
        /// <summary>
        /// Private constructor, so the class is used only through its static Import.
        /// </summary>
        private NamesImportingHelper()
        {
        }

        public static void Import(List<string> names, ref System.Data.DataTable dataTable)
        {
            // Any rename type other than Files is handled as folders.
            if (dataTable.GetRenameType() == RenameType.Files)
            {
                ForFiles(names, ref dataTable);
            }
            else
            {
                ForFolders(names, ref dataTable);
            }
        }

        private static void ForFiles(List<string> names, ref System.Data.DataTable dataTable)
        {
            int count = 0;

            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                DataRow row = dataTable.Rows[i];

                // Stops once the names run out: 5 rows with 3 names fill rows 0 to 2 and leave
                // rows 3 and 4 untouched.
                if (i == names.Count) break;

                count++;

                string name = names[i];
                // A name without an extension borrows the extension of the row's current new file
                // name. For example, "report" over "old.txt" becomes "report.txt", while
                // "report.pdf" is kept as given.
                string extension = System.IO.Path.GetExtension((string)row[General.NewFileName]);

                if (System.IO.Path.GetExtension(name) == "")
                {
                    row[General.NewFileName] = General.Trim(name + extension);
                }
                else
                {
                    row[General.NewFileName] = General.Trim(name);
                }
            }

            System.Windows.Forms.MessageBox.Show("此前的“模板化名称”，共成功预填入了 " + count.ToString() + " 个项", "文件精灵Ⅱ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }

        private static void ForFolders(List<string> names, ref System.Data.DataTable dataTable)
        {
            int count = 0;

            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                DataRow row = dataTable.Rows[i];

                if (i == names.Count) break;

                count++;

                string name = names[i];
                row[General.NewFolderName] = General.Trim(name);
            }

            System.Windows.Forms.MessageBox.Show("此前的“模板化名称”，共成功预填入了 " + count.ToString() + " 个项", "文件精灵Ⅱ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }
    }
}
