using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Spirit.Model;
using Spirit.Utils.Common;

namespace Spirit.Funcs.DragNamesByOrder
{
    /// <summary>
    /// 指定顺序添加名称：按用户排好的顺序把文件（文件夹）添加到列表
    /// </summary>
    public class Lord : FuncsLord
    {
        public Lord()
        {
            string name = "指定顺序添加名称";
            this.ButtonText = name;
            this.MenuItemText = name;
            this.ImageKey = name;
            this.IsTool = true;
            this.RenameModel = RenameModel.Both;
            this.Suffix = string.Empty;
            this.DataRequired = false;
        }

        /// <summary>
        /// Appends the paths picked in FrmMain, in the order it returns them, after the existing
        /// rows; existing rows are kept as they are.
        /// </summary>
        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            using FrmMain frm = new FrmMain();
            if (frm.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The table's rename type decides whether each picked path must be an existing file or
            // an existing folder; paths of the other kind are skipped.
            bool files = RenameHelper.GetRenameType(dataTable) == RenameType.File;
            List<string> keys = new List<string>();
            foreach (DataRow dr in dataTable.Rows)
            {
                keys.Add((string)dr["KeyId"]);
            }
            foreach (string path in frm.Names)
            {
                // Rows are keyed by the lowercased path, so a path already keyed in the table or
                // earlier in this batch is skipped, whatever its casing.
                if ((files ? !File.Exists(path) : !Directory.Exists(path)) || keys.Contains(path.ToLower()))
                {
                    continue;
                }
                keys.Add(path.ToLower());
                string name = Path.GetFileName(path);
                DataRow row = dataTable.NewRow();
                row["KeyId"] = path.ToLower();
                row["ColumnPathFile"] = path;
                row["ColumnFileName"] = name;
                row["ColumnFileNameTrim"] = General.Trim(name);
                row["ColumnState"] = string.Empty;
                if (!files)
                {
                    // Depth is filled only for folders; the folder rename sorts on it.
                    row["ColumnFolderPathDepth"] = General.GetPathDepth(path);
                }
                dataTable.Rows.Add(row);
            }
            // The list view is virtual, so its size must follow the row count or the new rows stay
            // hidden.
            listView.VirtualListSize = dataTable.Rows.Count;
            listView.Invalidate();
            labelStatus.Text = dataTable.Rows.Count + " 项";
        }
    }
}
