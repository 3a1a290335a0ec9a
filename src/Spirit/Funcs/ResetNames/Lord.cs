/*
 * Registers a tool function that returns at once when General.IsEmptyListView reports an empty
 * list. Otherwise it hands the list and the table to DataListViewHelper.ResetNewNames. It never
 * replaces the dataTable reference itself.
 */
using System.Data;
using System.Windows.Forms;
using Spirit.Utils.Common;

namespace Spirit.Funcs.ResetNames
{
    /// <summary>
    /// 恢复原名：新名称回到当前名称。
    /// </summary>
    public class Lord : FuncsLord
    {
        public Lord()
        {
            string text = "恢复原名";
            ButtonText = text;
            MenuItemText = text;
            ImageKey = text;
            ShortCut = string.Empty;
            IsTool = true;
            RenameModel = RenameModel.Both;
            Suffix = string.Empty;
        }

        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            if (General.IsEmptyListView(listView))
            {
                return;
            }
            DataListViewHelper.ResetNewNames(listView, dataTable);
        }
    }
}
