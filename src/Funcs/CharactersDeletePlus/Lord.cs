/*
 * Registers the enhanced character-deletion command. When run, it loads the saved ConfigInfo, lets
 * FrmCfg edit it, saves the confirmed settings, and then runs FrmRun over the table.
 */
using Spirit.Utils.Common;
using Spirit.Funcs.CharactersDelete;

namespace Spirit.Funcs.CharactersDeletePlus
{
    public class Lord : FuncsLord
    {
        public Lord()
        {
            ButtonText = MenuItemText = ImageKey = "增强删除字符";
            ShortCut = "CtrlK";
            IsTool = false;
            RenameModel = RenameModel.Both;
            Suffix = "cs";
        }

        protected override void Execute(System.Windows.Forms.ListView listView, System.Windows.Forms.ToolStripStatusLabel labelStatus, ref System.Data.DataTable dataTable)
        {
            var oldInfo = CfgsHelper.Get(new ConfigInfo());
            using var frmCfg = new FrmCfg(oldInfo);
            if (frmCfg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            var config = frmCfg.Config;
            // Settings are saved before the run, so they persist even if the run is cancelled.
            CfgsHelper.Save(config);
            using var frmRun = new FrmRun(dataTable, config);
            if (frmRun.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            // The caller's table is replaced only when the run dialog returns OK.
            dataTable = frmRun.NewDataTable;
        }
    }
}
