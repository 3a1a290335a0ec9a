/*
 * Registers the startup-settings tool, which opens the StartupSetting FrmMain modally.
 * DataRequired is false, and Execute ignores the list and table.
 */
using System.Windows.Forms;
using System.Data;
using Spirit;
using Spirit.Funcs;

namespace Spirit.Funcs.StartupSetting
{
    public class Lord : FuncsLord
    {
        public Lord()
        {
            string caption = StringTable.Get(19106);
            ButtonText = caption;
            MenuItemText = caption;
            ImageKey = caption;
            ShortCut = StringTable.Get(19126);
            IsTool = true;
            this.RenameModel = RenameModel.Both;
            Suffix = string.Empty;
            DataRequired = false;
        }

        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            // The form saves its own settings when confirmed, so the dialog result is not checked
            // here.
            FrmMain frmMain = new FrmMain();
            frmMain.ShowDialog();
        }
    }
}
