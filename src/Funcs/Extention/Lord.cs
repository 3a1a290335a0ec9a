/*
 * Registers the extension-rename tool and runs it. Saved settings are loaded, FrmCfg edits them,
 * and the confirmed ones are saved. FrmRun then rewrites a copy of the table, which replaces
 * dataTable through the ref parameter. Cancelling either dialog leaves dataTable untouched.
 */
using Spirit.Funcs.Extention;
using Spirit.Utils.Common;
using System.Data;
using System.Windows.Forms;

namespace Spirit.Funcs.Extention
{
    public class Lord : FuncsLord
    {
        public Lord()
        {
            string str = "扩展名称";
            this.ButtonText = str;
            this.MenuItemText = str;
            this.ImageKey = str;
            this.ShortCut = "Ctrl + ,";
            this.IsTool = true;
            base.RenameModel = Funcs.RenameModel.File;
            this.Suffix = string.Empty;
        }

        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            if (General.IsEmptyListView(listView))
            {
                return;
            }
            ConfigInfo config = Spirit.Utils.Common.CfgsHelper.Get<ConfigInfo>(new ConfigInfo(), null);
            FrmCfg frm = new FrmCfg(config);
            if (frm.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            config = frm.Config;
            // Saved before the rename runs, so the settings persist even if FrmRun ends with
            // Cancel.
            Spirit.Utils.Common.CfgsHelper.Save(config, null);

            FrmRun runfrm = new FrmRun(dataTable, config);
            if (runfrm.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Replacing the ref argument hands the new table to the caller; the refresh and
            // invalidate calls redraw the list from it.
            dataTable = runfrm.NewDataTable;
            listView.Refresh();
            listView.Invalidate(true);
            listView.Focus();
        }


    }
}
