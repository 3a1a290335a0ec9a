/*
 * Registers the rename-by-file-name function under F11 and, when it is run, shows FrmMain modally
 * over the current data table, disposing the form afterwards.
 */
using System.Data;
using System.Windows.Forms;

namespace Spirit.Funcs.RenameByFileName;

public class Lord : FuncsLord
{
    public Lord()
    {
        ButtonText = MenuItemText = ImageKey = "文件名称转文件夹名称";
        ShortCut = "F11";

        RenameModel = RenameModel.Both;
    }

    protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
    {
        using FrmMain frmMain = new FrmMain(dataTable);
        // The dialog result is ignored and dataTable is never reassigned here.
        frmMain.ShowDialog();
    }
}
