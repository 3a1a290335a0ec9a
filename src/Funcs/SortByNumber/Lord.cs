/*
 * Registers the number-sort tool with its button and menu text, asks for settings, saves them,
 * then runs the sort form and swaps in its result.
 */
using System.Data;
using System.Windows.Forms;
using Spirit.Funcs;
using Spirit.Utils.Common;

namespace Spirit.Funcs.SortByNumber
{
    /// <summary>
    /// 功能主体类
    /// </summary>
    public class Lord : FuncsLord
    {
        public Lord()
        {
            ButtonText = "数字排序";
            MenuItemText = ButtonText;
            ImageKey = ButtonText;
            ShortCut = "";
            IsTool = true;
            RenameModel = RenameModel.Both;
            Suffix = string.Empty;
        }

        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            // Nothing happens when the list view has no items.
            if (General.IsEmptyListView(listView))
            {
                return;
            }

            // Loads saved settings, falling back to a fresh ConfigInfo with its defaults, and lets
            // the user edit them; cancelling stops here.
            ConfigInfo configInfo = CfgsHelper.Get<ConfigInfo>(new ConfigInfo());
            using FrmCfg frmCfg = new FrmCfg(configInfo);
            if (frmCfg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            configInfo = frmCfg.Config;

            // Settings are saved before sorting starts, so they persist even if the sort fails.
            CfgsHelper.Save(configInfo);

            FrmRun frmRun = new FrmRun(dataTable, configInfo);
            if (frmRun.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The caller's table is replaced through the ref parameter only when FrmRun returns
            // OK; after an error the original table stays.
            dataTable = frmRun.NewDataTable;

            listView.Refresh();
            listView.Invalidate(true);
            listView.Focus();
        }

    }
}
