/*
 * Adds one folder chosen in a folder browser as a new row of the main list's table. Like the file
 * command, it clones the table, imports the existing rows and collects their keys to detect
 * duplicates. The new row stores the folder's lower-cased path as its key, the original path, the
 * name, a trimmed name and a depth value. It then swaps the copy into the caller's reference, and
 * the finally block refreshes the list view and status label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Data;
using Spirit.Model;
using Spirit.Utils.Common;

namespace Spirit.Funcs.AddSelectedFolders
{
    public class Lord : FuncsLord
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public Lord()
        {
            string name = StringTable.Get(6320);
            this.ButtonText = name;
            this.MenuItemText = name;
            this.ImageKey = name;
            this.ShortCut = StringTable.Get(19100);
            this.IsTool = true;
            // RenameModel.Both, unlike the file commands, which use RenameModel.File.
            this.RenameModel = RenameModel.Both;
            this.Suffix = string.Empty;
            this.DataRequired = false;
        }

        #endregion

        #region 重写父类方法

        /// <summary>
        /// 重定义核心方法
        /// </summary>
        /// <param name="listView">主界面的ListView列表控件</param>
        /// <param name="dataTable">主界面加载的数据</param>
        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            try
            {
                FolderBrowserDialog folder = new FolderBrowserDialog();
                folder.ShowNewFolderButton = false;
                folder.Description = StringTable.Get(51884);
                // On cancel, the finally block still refreshes the list from the untouched table.
                if (folder.ShowDialog() != DialogResult.OK) return;

                List<string> listSource = new List<string>();
                DataTable dtData = dataTable.Clone();
                foreach (DataRow dr in dataTable.Rows)
                {
                    dtData.ImportRow(dr);
                    string currName = (string)dr[StringTable.Get(14094)];
                    if (!listSource.Contains(currName))
                    {
                        listSource.Add(currName);
                    }
                }

                string path = folder.SelectedPath;
                DirectoryInfo dirInfo = new DirectoryInfo(path);
                // A hidden folder returns before the assignment at the end, so the caller keeps
                // its original table and only the refresh runs.
                if ((dirInfo.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden) return;
                // The check lower-cases the path, so a folder already listed under different
                // letter case adds no row. Even then, the copied table with the same rows still
                // replaces the original.
                if (!listSource.Contains(path.ToLower()))
                {
                    listSource.Add(path.ToLower());
                    string name = System.IO.Path.GetFileName(path);
                    DataRow row = dtData.NewRow();
                    row[StringTable.Get(14094)] = path.Trim().ToLower();
                    row[StringTable.Get(2410)] = path.Trim();
                    row[StringTable.Get(1526)] = name;
                    // The name column holds the folder name as returned, and this column holds it
                    // after General.Trim.
                    row[StringTable.Get(1476)] = General.Trim(name);
                    row[StringTable.Get(7380)] = string.Empty;
                    // The depth column is filled from General.GetPathDepth on the untrimmed path.
                    row[StringTable.Get(14192)] = General.GetPathDepth(path);
                    dtData.Rows.Add(row);
                }
                // Only reached when no exception occurred and the folder was not hidden.
                dataTable = dtData;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, StringTable.Get(398),
                    MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
            finally
            {
                listView.Refresh();
                listView.Invalidate(true);
                listView.Focus();
                listView.VirtualListSize = dataTable.Rows.Count;
                labelStatus.Text = dataTable.Rows.Count.ToString() + StringTable.Get(14168);
            }
        }

        #endregion 重写父类方法
    }
}
