/*
 * Removes characters that the platform forbids in names from every row of the rename table in one
 * step, without a settings dialog. Execute picks the preview column for the current rename type.
 * It strips invalid file-name characters when renaming by file name and invalid path characters
 * otherwise, then reports how many names changed. Errors are logged and shown instead of
 * propagating.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using Spirit.Model;
using Spirit.Utils.Common;

namespace Spirit.Funcs.CharactersInvalid
{
    public class Lord : FuncsLord
    {
        public Lord()
        {
            string alias = "一键删除无效字符";
            this.ButtonText = alias;
            this.MenuItemText = alias;
            this.ImageKey = alias;
            this.ShortCut = "Ctrl+Shift+Alt+F5";
            this.IsTool = true;
            this.RenameModel = RenameModel.Both;
            this.Suffix = string.Empty;
        }

        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            try
            {
                var type = Spirit.Utils.Common.RenameHelper.GetRenameType(dataTable);
                string columnName = Spirit.Utils.Common.RenameHelper.GetPreviewColumnName(type);

                // Number of rows whose text changed.
                int eff = 0;
                //按文件名重命名
                if (type == Spirit.Model.RenameType.ByFilename)
                {
                    // File names use the stricter file-name list, which also covers directory
                    // separators.
                    eff = ReplaceForFilename(dataTable, columnName);
                }
                //按文件路径重命名
                else
                {
                    // Paths use the path list, which leaves separators in place so that full paths
                    // survive.
                    eff = ReplaceForFilepath(dataTable, columnName);
                }

                if (eff == 0)
                {
                    MsgBoxs.ShowInfo("很好，没有包含非法字符。");
                }
                else
                {
                    MsgBoxs.ShowInfo(string.Format("已成功将{0}个名称包含的非法字符消除。", eff));
                }
            }
            catch (Exception ex)
            {
                LogManager.Write(ex);
                MsgBoxs.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds each value from only the characters that are not in the invalid list and writes
        /// it back trimmed. It returns how many rows had at least one character removed.
        /// </summary>
        private static int ReplaceForFilename(DataTable dataTable, string columnName)
        {
            int eff = 0;
            List<char> chars = new List<char>();
            chars.AddRange(System.IO.Path.GetInvalidFileNameChars());

            foreach (DataRow dr in dataTable.Rows)
            {
                string text = (string)dr[columnName];//取得值
                string ntext = "";
                for (int i = 0; i <= text.Length - 1; i++)//开始循环
                {
                    char c = text[i];
                    if (!chars.Contains(c))
                    {
                        ntext += c.ToString();
                    }
                }
                dr[columnName] = General.Trim(ntext);

                // The comparison is made before trimming, so a name that only loses surrounding
                // whitespace is not counted. A value with two invalid characters still counts
                // once.
                if (text != ntext)
                {
                    eff++;
                }
            }
            return eff;
        }

        /// <summary>
        /// Same pass as ReplaceForFilename, but using Path.GetInvalidPathChars.
        /// </summary>
        private static int ReplaceForFilepath(DataTable dataTable, string columnName)
        {
            int eff = 0;
            List<char> chars = new List<char>();
            chars.AddRange(System.IO.Path.GetInvalidPathChars());

            foreach (DataRow dr in dataTable.Rows)
            {
                string text = (string)dr[columnName];//取得值
                string ntext = "";
                for (int i = 0; i <= text.Length - 1; i++)//开始循环
                {
                    char c = text[i];
                    if (!chars.Contains(c))
                    {
                        ntext += c.ToString();
                    }
                }

                dr[columnName] = General.Trim(ntext);
                if (text != ntext)
                {
                    eff++;
                }
            }
            return eff;
        }
    }
}
