using Spirit.Funcs;
using System.Data;
using System.Windows.Forms;
using Spirit.Utils.Common;

namespace Spirit.Funcs.DragDropFoldersSetting
{
    public class Lord : FuncsLord
    {
        public Lord() : base()
        {
            ButtonText = MenuItemText = ImageKey = "";
            ShortCut = "F7";
            RenameModel= RenameModel.Both;
            DataRequired = false;
        }

        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            var config = CfgsHelper.Get(new ConfigInfo());
            var frm = new FrmCfg(config);
            if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
            CfgsHelper.Save(frm.Config);
        }
    }

    public class ConfigInfo
    {
        public bool TopDirectory { get; set; }

        public bool AllDirectories { get; set; }
        public bool AutoClear { get; set; }
        public bool SelectedDirectory { get; set; }
        public bool NotShowingAgain { get; set; }
        public bool ShowingNextTime { get; set; }

        public ConfigInfo()
        {
            TopDirectory = false;
            AllDirectories = true;
            AutoClear = false;
            NotShowingAgain = true;
            SelectedDirectory = true;
        }
    }
}
