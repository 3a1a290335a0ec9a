/*
 * Adds files the user picks in a multi-select open dialog to the main list's data table. Hidden
 * files are skipped, and so is any file whose lower-cased full path is already a key in the table.
 * Execute copies the existing rows into a clone and appends one row per new file. The clone
 * replaces the caller's reference only after every selected file is handled. The finally block
 * then sizes the virtual list view and the status label from whichever table the reference holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Data;
using Spirit.Model;
using Spirit.Utils.Common;

namespace Spirit.Funcs.AddSelectedFiles
{
    /// <summary>
    /// Marked as a tool for file renaming with DataRequired false. The shortcut comes from
    /// StringTable.Get(19100), which the folder and top-files add commands use too.
    /// </summary>
    public class Lord : FuncsLord
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public Lord()
        {
            string name = StringTable.Get(6308);
            this.ButtonText = name;
            this.MenuItemText = name;
            this.ImageKey = name;
            this.ShortCut = StringTable.Get(19100);
            this.IsTool = true;
            this.RenameModel = RenameModel.File;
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
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Title = StringTable.Get(50068);
                dialog.Multiselect = true;
                // Cancelling returns at once, but the finally block still runs, so the list is
                // refreshed with the unchanged table.
                if (dialog.ShowDialog() != DialogResult.OK) return;

                List<string> listSource = new List<string>();
                // Clone copies only the schema, so rows are imported one by one. If anything
                // throws part way, the caller's table is never replaced.
                DataTable newData = dataTable.Clone();
                foreach (DataRow dr in dataTable.Rows)
                {
                    newData.ImportRow(dr);
                    // Rows added here store the lower-cased full path as the key, so a new path is
                    // lower-cased before the same check. For example, C:\Docs\A.txt and
                    // c:\docs\a.txt count as one entry.
                    string currName = (string)dr[StringTable.Get(14094)];
                    if (!listSource.Contains(currName))
                    {
                        listSource.Add(currName);
                    }
                }

                foreach (string file in dialog.FileNames)
                {
                    FileInfo info = new FileInfo(file);
                    // Hidden files are dropped silently, with no message and no count.
                    if ((info.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden) continue;
                    string fileName = System.IO.Path.GetFileName(file);
                    string fullName = file.ToLower();
                    // Each added path also goes into listSource, so a file picked twice in one
                    // selection is added only once. List.Contains is a linear scan.
                    if (listSource.Contains(fullName)) continue;
                    listSource.Add(fullName);
                    DataRow row = newData.NewRow();
                    row[StringTable.Get(14094)] = fullName;
                    row[StringTable.Get(2410)] = file;
                    // Both columns receive the same file name, so they start out equal.
                    row[StringTable.Get(1506)] = fileName;
                    row[StringTable.Get(498)] = fileName;
                    row[StringTable.Get(7380)] = string.Empty;
                    newData.Rows.Add(row);
                }
                // Reached only if every row was built without an exception.
                dataTable = newData;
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
                // After a cancel or an exception this still holds the old row count, because the
                // reference was not replaced.
                listView.VirtualListSize = dataTable.Rows.Count;
                labelStatus.Text = dataTable.Rows.Count.ToString() + StringTable.Get(14168);
            }
        }

        #endregion 重写父类方法
    }
}
