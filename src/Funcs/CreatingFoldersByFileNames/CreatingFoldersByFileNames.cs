/*
 * Adds a file-list tool that opens a dialog on the current name table, takes the table that dialog
 * returns, refreshes the list and reports how many items succeeded and how many failed. ConfigInfo
 * holds a filename regex, a replacement for the folder name and a delete-file flag, with defaults
 * set in its constructor.
 */
using Newtonsoft.Json;
using Spirit.Funcs;
using Spirit.Funcs.CreatingFoldersByFileNames;
using Spirit.Utils;
using Spirit.Utils.Common;
using System.Data;
using System.Windows.Forms;

namespace Spirit.Funcs.CreatingFoldersByFileNames
{
    public class Lord : FuncsLord
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public Lord()
        {
            string text = T.CreatingFoldersByFileNames;
            // 按钮上显示的文字
            ButtonText = text;
            // 菜单项上显示的文字
            MenuItemText = text;
            // 按钮及菜单项上显示图像索引
            ImageKey = text;
            // 键盘上与“菜单项”关联的快捷键
            ShortCut = "Ctrl+E";
            // 是否为工具按钮（工具为true，模块为false）
            IsTool = true;
            // 文件重命名模式
            RenameModel = Spirit.Funcs.RenameModel.Both;
        }

        /// <summary>
        /// 运行本功能在“文件/文件夹名称列表”的预览
        /// </summary>
        /// <param name="listView">列表视图</param>
        /// <param name="labelStatus">状态栏</param>
        /// <param name="dataTable">“文件/文件夹名称列表”对象</param>
        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            // With an empty list, Execute returns before any dialog is built, so the table and the
            // view stay as they were.
            if (General.IsEmptyListView(listView))
            {
                return;
            }

            using FrmMain form = new FrmMain(dataTable);
            if (form.ShowDialog() == DialogResult.OK)
            {
                // Because dataTable is passed by ref, this assignment replaces the caller's table
                // with the dialog's result; on Cancel the caller keeps its original table.
                dataTable = form.NewDataTable;
                listView.Invalidate();
                // The two counts are joined into one sentence, so 3 successes and 1 failure read
                // as "成功：3项目操作失败：1项目".
                MessageBox.Show("成功：" + form.Success.ToString() + "项目操作失败：" + form.Failure.ToString() + "项目", T.Message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

    }

    public class ConfigInfo
    {
        public string FileName
        {
            get;
            set;
        }

        public string FolderName
        {
            get;
            set;
        }

        public bool DeleteFile
        {
            get;
            set;
        }

        public ConfigInfo()
        {
            // The default pattern lazily captures the text before the first \xB7 character, and
            // "$1" reuses that capture as the folder name.
            FileName = "^(.+?)\xB7.*$";
            FolderName = "$1";
            DeleteFile = false;
        }
    }
}
