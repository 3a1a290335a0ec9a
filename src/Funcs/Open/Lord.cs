/*
 * Opens the file of the first selected list item with the program associated with it. The file
 * path is read from the DataRow kept in the item's Tag, and the constructor uses one text for the
 * button, menu item and image key.
 */
using System.Windows.Forms;
using SpiritPlugins;
using System.Data;
using System.IO;

namespace Spirit.Funcs.Open
{
    public class Lord : FuncsLord
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public Lord()
        {
            string text = "打开";
            ButtonText = text;
            MenuItemText = text;
            ImageKey = text;
            ShortCut = "Alt + U";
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

            // Only the first selected item is used, and its Tag must hold a DataRow with a string
            // ColumnPathFile column.
            var row = (DataRow)listView.Items[listView.SelectedIndices[0]].Tag;
            Spirit.Utils.Common.General.ShellOpen((string)row["ColumnPathFile"]);
        }

        #endregion
    }
}
