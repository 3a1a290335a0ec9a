using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Spirit.Model;
using Spirit.Utils.Common;

namespace Spirit.Utils.DragDrop
{
    public delegate void ListViewDrapDropCompleted(string[] pathArr, bool autoClear);

    /// <summary>
    /// 拖放文件、文件夹到主列表：按“拖放文件设置”或“拖放文件夹设置”展开文件夹
    /// </summary>
    public static class ListViewDragDrop
    {
        public static void DragEnter(DragEventArgs e)
        {
            // Only file-system drops are accepted, shown as Copy. Anything else is refused.
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        public static void DragDrop(Form form, DragEventArgs e, DataTable dataTable, ListViewDrapDropCompleted completed)
        {
            string[] paths = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (paths == null)
            {
                return;
            }
            // The table's rename type picks which drag-drop settings apply: files or folders.
            bool files = RenameHelper.GetRenameType(dataTable) == RenameType.File;
            bool selected, top, autoClear;
            if (files)
            {
                var config = CfgsHelper.Get(new Funcs.DragDropFilesSetting.ConfigInfo());
                // The settings dialog is shown only while ShowingNextTime is set. Cancelling
                // abandons the whole drop without calling completed. Confirmed settings are saved
                // first.
                if (config.ShowingNextTime)
                {
                    using var frm = new Funcs.DragDropFilesSetting.FrmCfg(config, true);
                    if (frm.ShowDialog(form) != DialogResult.OK)
                    {
                        return;
                    }
                    config = frm.Config;
                    CfgsHelper.Save(config);
                }
                selected = config.SelectedFiles;
                top = config.TopDirectory;
                autoClear = config.AutoClear;
            }
            else
            {
                var config = CfgsHelper.Get(new Funcs.DragDropFoldersSetting.ConfigInfo());
                if (config.ShowingNextTime)
                {
                    using var frm = new Funcs.DragDropFoldersSetting.FrmCfg(config, true);
                    if (frm.ShowDialog(form) != DialogResult.OK)
                    {
                        return;
                    }
                    config = frm.Config;
                    CfgsHelper.Save(config);
                }
                selected = config.SelectedDirectory;
                top = config.TopDirectory;
                autoClear = config.AutoClear;
            }

            SearchOption option = top ? SearchOption.TopDirectoryOnly : SearchOption.AllDirectories;
            List<string> result = new List<string>();
            foreach (string path in paths)
            {
                // A path that is not a directory is kept only in file mode. Dropped files are
                // ignored in folder mode.
                if (!Directory.Exists(path))
                {
                    if (files)
                    {
                        result.Add(path);
                    }
                }
                else if (!files && selected)
                {
                    result.Add(path);
                }
                else if (!selected)
                {
                    try
                    {
                        result.AddRange(files ? Directory.GetFiles(path, "*", option) : Directory.GetDirectories(path, "*", option));
                    }
                    catch (System.UnauthorizedAccessException ex)
                    {
                        MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
            completed(result.ToArray(), autoClear);
        }
    }
}
