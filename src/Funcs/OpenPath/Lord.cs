/*
 * Shows the first selected item's file in Windows Explorer. It finds the selected row the same way
 * as the Open function and sets its metadata in the constructor.
 */
using System.Windows.Forms;
using SpiritPlugins;
using System.Data;

namespace Spirit.Funcs.OpenPath
{
    public class Lord : FuncsLord
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public Lord()
        {
            string text = "打开路径";
            ButtonText = text;
            MenuItemText = text;
            ImageKey = text;
            ShortCut = "Alt + D";
            IsTool = true;
            RenameModel = RenameModel.Both;
            Suffix = string.Empty;
            SelectedRequired = true;
        }
        #endregion

        #region 函数

        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            if(listView.SelectedIndices.Count == 0)
            {
                return;
            }

            var row = (DataRow)listView.Items[listView.SelectedIndices[0]].Tag;
            // The /select, switch makes Explorer open the parent folder with the file highlighted.
            // The quotes keep a path that contains spaces together as one argument.
            System.Diagnostics.Process.Start("explorer", "/select,\"" + (string)row["ColumnPathFile"] + "\"");
        }

        #endregion
    }
}
