/*
 * Registers a tool command whose button text, menu text and image key all share one string-table
 * entry. Running it only opens FrmMain as a modal dialog. It never touches the shared data table,
 * which is why it can run with no data loaded.
 */
using System.Windows.Forms;
using System.Data;
using Spirit.Utils.Common;

namespace Spirit.Funcs.FolderSplitting
{
    public class Lord : FuncsLord
    {
        public Lord()
        {
            string s = StringTable.Get(36728);
            ButtonText = s;
            MenuItemText = s;
            ImageKey = s;
            ShortCut = StringTable.Get(19100);
            IsTool = true;
            RenameModel = RenameModel.Both;
            DataRequired = false;
        }

        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            new FrmMain().ShowDialog();
        }
    }
}
