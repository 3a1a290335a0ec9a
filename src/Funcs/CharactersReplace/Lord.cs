/*
 * Handles the replace command. It asks for options with FrmCfg, saves them, and runs FrmRun on the
 * table. Only when FrmRun returns OK does it hand the edited copy back through the ref parameter
 * and redraw the list view.
 */
using Spirit.Utils.Common;
using System.Windows.Forms;
using System.Data;


namespace Spirit.Funcs.CharactersReplace
{
    public class Lord : FuncsLord
    {
        public Lord()
        {
            var name = "替换字符";

            ButtonText = name;
            MenuItemText = name;
            ImageKey = name;
            ShortCut = "Ctrl+H";

            IsTool = false;
            RenameModel = RenameModel.Both;

            Suffix = "替换";
        }

        protected override void Execute(ListView listView, System.Windows.Forms.ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            if (General.IsEmptyListView(listView))
                return;

            ConfigInfo cfg = CfgsHelper.Get<ConfigInfo>(new ConfigInfo());
            using FrmCfg frm = new FrmCfg(cfg);
            if (frm.ShowDialog() != DialogResult.OK)
                return;
            cfg = frm.Config;
            // The options are saved even if the run that follows fails or is cancelled.
            CfgsHelper.Save(cfg);


            using FrmRun runFrm = new FrmRun(dataTable, cfg);
            if (runFrm.ShowDialog() != DialogResult.OK)
                return;
            // Replacing the ref table lets the caller see the new rows; on any result other than
            // OK the old table is kept.
            dataTable = runFrm.NewDataTable;



            listView.Refresh();
            listView.Invalidate(true);
            listView.Focus();
        }
    }
}
