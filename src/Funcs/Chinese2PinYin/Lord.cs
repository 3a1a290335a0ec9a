/*
 * Registers the Chinese-to-pinyin tool and runs it. Execute loads the saved ConfigInfo, lets the
 * user edit it in FrmCfg, saves it, then runs FrmRun and replaces the caller's table with the
 * converted copy. An empty list view or cancelling either dialog returns with the table unchanged.
 */
using System.Windows.Forms;
using System.Data;


using Spirit.Utils.Common;

using Spirit.Funcs;


namespace Spirit.Funcs.Chinese2PinYin
{
    public class Lord : FuncsLord
    {
        public Lord()
        {
            // One string serves as button text, menu text and image key.
            string name = "汉字转拼音";
            this.ButtonText  = name;
            this.MenuItemText = name;
            this.ImageKey = name;
            this.ShortCut = "";


            this.IsTool = true;
            this.RenameModel = Spirit.Funcs.RenameModel.Both;
            this.Suffix = string.Empty;
        }
        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref System.Data.DataTable dataTable)
        {
            if (General.IsEmptyListView(listView))
            {
                return;
            }

            ConfigInfo config = CfgsHelper.Get<ConfigInfo>(new ConfigInfo(), null);

            using FrmCfg wfrm = new FrmCfg(config);

            if (wfrm.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            config = wfrm.Config;
            CfgsHelper.Save(config, null);

            FrmRun rWfrm = new FrmRun(dataTable, config);
            if (rWfrm.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // Reached only on OK; the ref parameter hands the converted copy back to the caller.
            dataTable = rWfrm.NewDataTable;
        }
    }
}
