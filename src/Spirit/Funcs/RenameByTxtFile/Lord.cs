/*
 * Registers a tool function that opens its own modal window. DataRequired is false, and Execute
 * neither reads nor changes the list or the table. Execute blocks until the window closes and
 * ignores its result.
 */
using System.Data;
using System.Windows.Forms;

namespace Spirit.Funcs.RenameByTxtFile
{
    /// <summary>
    /// 文本改名：按原名称文件和新名称文件逐行重命名
    /// </summary>
    public class Lord : FuncsLord
    {
        public Lord()
        {
            string text = "文本改名";
            ButtonText = text;
            MenuItemText = text;
            ImageKey = text;
            ShortCut = string.Empty;
            IsTool = true;
            DataRequired = false;
            RenameModel = RenameModel.Both;
            Suffix = string.Empty;
        }

        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            new FrmMain().ShowDialog();
        }
    }
}
