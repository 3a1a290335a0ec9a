using System.Data;
using System.Windows.Forms;
using Spirit.Utils.Common;

namespace Spirit.Funcs.DragDropFilesSetting
{
    public class Lord : FuncsLord
    {
        public Lord()
        {
            // One string is the button caption, the menu text and the image key, so renaming it
            // changes all three.
            string text = "拖放文件设置";
            ButtonText = text;
            MenuItemText = text;
            ImageKey = text;
            ShortCut = string.Empty;
            RenameModel = RenameModel.Both;
            DataRequired = false;
        }

        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            using FrmCfg frmCfg = new FrmCfg(CfgsHelper.Get(new ConfigInfo(), null), false);
            // Settings are saved only on OK. Cancel or closing the window leaves the stored config
            // untouched.
            if (frmCfg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            CfgsHelper.Save(frmCfg.Config, null);
        }
    }
}
