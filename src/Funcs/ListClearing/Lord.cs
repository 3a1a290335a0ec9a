/*
 * Clears every row from the table, empties the list view and shows the resulting item count in the
 * status label.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Spirit.Funcs.ListClearing
{
    public class Lord : FuncsLord
    {
        public Lord()
        {
            string text = StringTable.Get(6332);
            this.ButtonText = text;
            this.MenuItemText = text;
            this.ImageKey = text;
            this.ShortCut = StringTable.Get(19434);
            this.IsTool = true;
            this.RenameModel = RenameModel.Both;
            this.Suffix = string.Empty;
        }

        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            // The virtual list size is reset together with the rows, so the list asks for no rows
            // that are gone; the count shown is then 0.
            dataTable.Rows.Clear();
            listView.VirtualListSize = 0;
            listView.Invalidate();
            labelStatus.Text = string.Format(StringTable.Get(42612), listView.Items.Count);
            listView.Refresh();
            listView.Invalidate(true);
            listView.Focus();
        }
    }
}
