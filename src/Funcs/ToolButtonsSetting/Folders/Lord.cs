using Newtonsoft.Json;

namespace Spirit.Funcs.ToolButtonsSetting.Folders
{
    public class Lord : FuncsLord
    {
        public Lord()
        {
            string text = "文件夹工具栏按钮设置"; ButtonText = text; MenuItemText = text; ImageKey = text; ShortCut = "N/A";
            IsTool = true;
            RenameModel = RenameModel.Both;
            DataRequired = false;

        }

        protected override void Execute(System.Windows.Forms.ListView listView, System.Windows.Forms.ToolStripStatusLabel labelStatus, ref System.Data.DataTable dataTable)
        {

        }
    }
}
