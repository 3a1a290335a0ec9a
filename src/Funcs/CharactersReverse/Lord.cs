/*
 * Reverses every name in the rename table in place, with no dialog and no copy. For files, the
 * extension is split off first so only the base name goes through General.ReverseString; other
 * rows go through it whole. Each result is trimmed and passed through General.Trim, and then the
 * list view is redrawn.
 */
using Spirit.Utils.Common;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System;


namespace Spirit.Funcs.CharactersReverse
{
    public class Lord : FuncsLord
    {
        public Lord()
        {
            ButtonText = "字符反转";
            MenuItemText = "字符串反转";
            ImageKey = "字符反转";
            ShortCut = "Ctrl+R";

            IsTool = true;
            RenameModel = RenameModel.Both;

            Suffix = string.Empty; 
        }

        protected override void Execute(ListView listView, System.Windows.Forms.ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            //更改的列名
            string columnName = General.GetColumnName(dataTable);
            if (RenameHelper.GetRenameType(dataTable) == Spirit.Model.RenameType.File)
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    string name = (string)row[columnName];
                    string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(name);
                    // This Trim removes spaces that reversal brings to the ends, for example a
                    // base name ending in a space before the extension.
                    fileNameWithoutExtension = General.ReverseString(fileNameWithoutExtension).Trim();
                    string extension = Path.GetExtension(name);

                    // The extension is joined back after reversing, so it keeps its place at the
                    // end.
                    row[columnName] = General.Trim(fileNameWithoutExtension + extension);
                }
            }
            else
            {
                //将字符串倒序
                foreach (DataRow row in dataTable.Rows)
                {
                    string oldValue = (string)row[columnName];
                    // Because these rows are not split, any dot and the text after it are reversed
                    // along with the rest.
                    row[columnName] = General.Trim(General.ReverseString(oldValue).Trim());
                }
            }

            listView.Refresh();
            listView.Invalidate(true);
            listView.Focus();
        }
    }


}
