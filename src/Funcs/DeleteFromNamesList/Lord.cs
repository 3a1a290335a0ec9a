using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Spirit.Funcs.DeleteFromNamesList
{
    /// <summary>
    /// 从列表中删除选中的行（不删除电脑上的文件）
    /// </summary>
    public class Lord : FuncsLord
    {
        public Lord()
        {
            string name = "从列表中删除";
            this.ButtonText = name;
            this.MenuItemText = name;
            this.ImageKey = name;
            this.ShortCut = string.Empty;
            this.IsTool = true;
            this.RenameModel = RenameModel.Both;
            this.Suffix = string.Empty;
            this.SelectedRequired = true;
        }

        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            // Rows are collected first, because each removal shifts later indices. With 1 and 2
            // selected, removing row 1 would move old row 2 to index 1.
            List<DataRow> rows = new List<DataRow>();
            foreach (int index in listView.SelectedIndices)
            {
                rows.Add(dataTable.Rows[index]);
            }
            foreach (DataRow row in rows)
            {
                dataTable.Rows.Remove(row);
            }
            // The old selected indices would point at different rows after the removal.
            listView.SelectedIndices.Clear();
            listView.VirtualListSize = dataTable.Rows.Count;
            listView.Invalidate();
            labelStatus.Text = dataTable.Rows.Count + " 项";
        }
    }
}
