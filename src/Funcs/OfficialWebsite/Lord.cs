/*
 * Registers a tool function that opens the program's home page. DataRequired is false, and Execute
 * ignores the list, the status label and the table, so it leaves the rename data untouched.
 */
using System.Data;
using System.Windows.Forms;
using Spirit.Utils.Common;

namespace Spirit.Funcs.OfficialWebsite
{
    /// <summary>
    /// 打开官方网站
    /// </summary>
    public class Lord : FuncsLord
    {
        public Lord()
        {
            string text = "官方网站";
            ButtonText = text;
            MenuItemText = text;
            ImageKey = text;
            ShortCut = "N/A";
            IsTool = true;
            RenameModel = RenameModel.Both;
            Suffix = string.Empty;
            DataRequired = false;
        }

        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            General.OpenHomePage();
        }
    }
}
