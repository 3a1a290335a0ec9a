/*
 * Registers a tool entry with fixed literal captions that opens the Sponsor FrmMain as a modal
 * dialog and ignores the list, status label and table.
 */
using System.Data;
using System.Windows.Forms;
using Spirit;
using Spirit.Funcs;

namespace Spirit.Funcs.Sponsor
{
    public class Lord : FuncsLord
    {
        public Lord()
        {
            string caption = "捐赠赞助";
            ButtonText = caption;
            MenuItemText = caption;
            ImageKey = caption;
            // The shortcut here is a literal, not a string-table lookup.
            ShortCut = "捐赠";
            IsTool = true;
            RenameModel = RenameModel.Both;
            Suffix = string.Empty;
        }

        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            new FrmMain().ShowDialog();
        }
    }
}
