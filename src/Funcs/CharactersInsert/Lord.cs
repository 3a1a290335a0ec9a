/*
 * Entry point for the insert action: it asks for insert options, remembers them, and runs FrmRun
 * on the rename table. On success it swaps the caller's table for the edited copy and refreshes
 * the list.
 */
using System.Windows.Forms;
using System.Data;
using Spirit.Model;
using Spirit.Utils.Common;

namespace Spirit.Funcs.CharactersInsert
{
    public class Lord : FuncsLord
    {
        public Lord()
        {
            string alias = "插入";
            this.ButtonText = alias;
            this.MenuItemText = alias;
            this.ImageKey = alias;
            this.ShortCut = "Ctrl+Shift+Alt+I";
            this.IsTool = false;
            this.RenameModel = RenameModel.Both;
            this.Suffix = " (插入)";
        }

        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            if (General.IsEmptyListView(listView))
            {
                return;
            }

            // Saved settings are loaded, with a fresh default ConfigInfo as the fallback.
            ConfigInfo config = CfgsHelper.Get<ConfigInfo>(new ConfigInfo(), null);

            using FrmCfg frm = new FrmCfg(config);
            if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            config = frm.Config;
            // Options are saved before the run, so they are kept even if the run is cancelled or
            // fails.
            CfgsHelper.Save(config, null);

            FrmRun frmRun = new FrmRun(dataTable, config);
            if (frmRun.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // The ref parameter hands the new table back; any result other than OK leaves the old
            // one in place.
            dataTable = frmRun.NewDataTable;
            listView.Refresh();
            listView.Invalidate(true);
            listView.Focus();
        }
    }
}
