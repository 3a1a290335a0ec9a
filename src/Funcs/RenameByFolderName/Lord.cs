/*
 * Runs the folder-name rename. It returns early on an empty list, then loads the saved ConfigInfo
 * and lets FrmCfg edit it, then saves it. Finally it runs FrmRun and replaces the caller's table
 * with FrmRun's result only when FrmRun returns OK.
 */
using System.Data;
using System.Windows.Forms;
using Common = Spirit.Utils.Common;

namespace Spirit.Funcs.RenameByFolderName;

public class Lord : FuncsLord
{
    public Lord()
    {
        ButtonText = MenuItemText = ImageKey = "文件夹名称转文件名称";
        ShortCut = "F11";

        RenameModel = RenameModel.Both;
    }

    protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
    {
        if (Common.General.IsEmptyListView(listView))
            return;

        ConfigInfo configInfo = Common.CfgsHelper.Get<ConfigInfo>(new ConfigInfo(), null);
        FrmCfg frmCfg = new(configInfo);

        if (frmCfg.ShowDialog() != DialogResult.OK)
            return;
        configInfo = frmCfg.Config;
        // The pattern is saved before FrmRun opens, so it persists even if the run is then
        // cancelled.
        Common.CfgsHelper.Save(configInfo, null);

        FrmRun frmRun = new(dataTable, configInfo);
        if (frmRun.ShowDialog() != DialogResult.OK)
            return;
        dataTable = frmRun.NewDataTable;
    }
}
