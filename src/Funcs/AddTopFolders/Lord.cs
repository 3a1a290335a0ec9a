using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Data;
using Spirit.Model;
using Spirit.Utils.Common;

namespace Spirit.Funcs.AddTopFolders
{
    /// <summary>
    /// Adds the immediate subfolders of the chosen folder, not the folder itself and not deeper
    /// levels.
    /// </summary>
    public class Lord : FuncsLord
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public Lord()
        {
            string name = StringTable.Get(5794);
            this.ButtonText = name;
            this.MenuItemText = name;
            this.ImageKey = name;
            this.ShortCut = StringTable.Get(19434);
            this.IsTool = true;
            this.RenameModel = RenameModel.Both;
            this.Suffix = string.Empty;
            this.DataRequired = false;
        }

        #endregion

        #region 重定义方法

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
                folder.Description = StringTable.Get(51782);
                if (folder.ShowDialog() != DialogResult.OK) return;
                // TopDirectoryOnly returns only the first level of subfolders.
                string[] dirs = Directory.GetDirectories(folder.SelectedPath, StringTable.Get(3074), SearchOption.TopDirectoryOnly);

                // With no subfolders, a warning is shown and the method returns. dataTable stays
                // unchanged, and finally still refreshes the list.
                if (dirs.Length == 0)
                {
                    MessageBox.Show(StringTable.Get(51832), StringTable.Get(398),
                        MessageBoxButtons.OK,MessageBoxIcon.Warning);
                    return;
                }

                //ListView列表数据源
                List<string> listSource = new List<string>();
                // Clone copies columns without rows. Existing rows are imported below and new ones
                // are appended after them.
                DataTable dtData = dataTable.Clone();

                //原始数据
                foreach (DataRow dr in dataTable.Rows)
                {
                    dtData.ImportRow(dr);
                    string currName = (string)dr[StringTable.Get(14094)];
                    // A key repeated among existing rows is recorded once.
                    if (!listSource.Contains(currName))
                    {
                        listSource.Add(currName);
                    }
                }

                //只获取新增的数据
                foreach (string item in dirs)
                {
                    string dir = item.ToLower();
                    if (dir == string.Empty) continue;
                    // The lower-cased path is the key, so folders that differ only in case are
                    // added once.
                    if (listSource.Contains(dir)) continue;
                    // The key is recorded before the hidden test, so a hidden folder also blocks a
                    // repeat of itself in this run.
                    listSource.Add(dir);
                    DirectoryInfo dirInfo = new DirectoryInfo(item);
                    if ((dirInfo.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden) continue;
                    string oldName = Path.GetFileName(item);
                    DataRow row = dtData.NewRow();
                    row[StringTable.Get(14094)] = dir;
                    row[StringTable.Get(2410)] = item;
                    row[StringTable.Get(1526)] = oldName;
                    row[StringTable.Get(1476)] = General.Trim(oldName);
                    row[StringTable.Get(7380)] = string.Empty;
                    // The depth is computed from the lower-cased path.
                    row[StringTable.Get(14192)] = General.GetPathDepth(dir);
                    dtData.Rows.Add(row);
                }
                // The caller's table is replaced only after every subfolder is processed. An
                // exception earlier leaves it unchanged.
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
                // The virtual list size must equal the row count, since items are built from rows
                // by index.
                listView.VirtualListSize = dataTable.Rows.Count;
                labelStatus.Text = dataTable.Rows.Count.ToString() + StringTable.Get(14168);
            }
        }

        #endregion 重定义方法
    }
}
