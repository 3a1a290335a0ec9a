/*
 * Registers a tool that opens the FrmMain form from the RandomSort tools namespace as a modal
 * dialog and ignores the list and table.
 */
using System.Data;
using System.Windows.Forms;
using Spirit;
using Spirit.Funcs;
using Spirit.Tools.RandomSort;

namespace Spirit.Funcs.SortByRandom
{
    public class Lord : FuncsLord
    {
        public Lord()
        {
            string caption = StringTable.Get(6550);
            ButtonText = caption;
            // The menu text comes from a different string-table entry than the button text and
            // image key.
            MenuItemText = StringTable.Get(19440);
            ImageKey = caption;
            ShortCut = StringTable.Get(19466);
            IsTool = true;
            RenameModel = RenameModel.Both;
            // DataRequired is false, and Execute never reads the passed-in data.
            DataRequired = false;
        }

        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            using FrmMain frmMain = new FrmMain();
            frmMain.ShowDialog();
        }
    }
}
