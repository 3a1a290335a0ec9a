/*
 * Tool function that opens the customization form as a modal dialog. DataRequired is false so it
 * can run without loaded data, and Execute ignores the list view, status label and table.
 */
using System.Windows.Forms;
using SpiritPlugins;
using System.Data;
using Spirit.Funcs.ContactUs;

namespace Spirit.Funcs.PluginsCustomize
{
    /// <summary>
    /// 自定义插件主程序
    /// </summary>
    public class Lord : FuncsLord
    {
        #region 构造函数
        public Lord()
        {
            string text = "功能定制";
            ButtonText = text;
            MenuItemText = text;
            ImageKey = text;
            ShortCut = "Alt + C";
            RenameModel = RenameModel.Both;
            IsTool = true;
            DataRequired = false;
        }
        #endregion

        #region 函数

        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            FrmMain frm = new FrmMain();
            frm.ShowDialog();
            return;
        }

        #endregion
    }
}
