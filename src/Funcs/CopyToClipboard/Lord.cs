/*
 * Puts the files of the rows selected in the list onto the clipboard as a file drop list, so they
 * can be pasted as files.
 */
using System.Collections.Specialized;
using System.Data;
using System.Windows.Forms;

namespace Spirit.Funcs.CopyToClipboard
{
    public class Lord : FuncsLord
    {
        public Lord()
        {
            string name = StringTable.Get(5964);
            this.ButtonText = name;
            this.MenuItemText = name;
            this.ImageKey = name;
            this.ShortCut = StringTable.Get(19434);
            this.IsTool = true;
            this.RenameModel = RenameModel.Both;
            this.Suffix = string.Empty;
            this.SelectedRequired = true;
        }

        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            StringCollection stringCollection = new StringCollection();
            // Selected list positions are used directly as row indexes, so list order must match
            // table row order; the column's value must be a string, or the cast throws.
            foreach (int index in listView.SelectedIndices)
            {
                stringCollection.Add((string)dataTable.Rows[index][StringTable.Get(2410)]);
            }
            Clipboard.SetFileDropList(stringCollection);
        }
    }
}
