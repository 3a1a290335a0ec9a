/*
 * Starts the application. Both main windows are created up front, and GetStartForm picks the one
 * that runs as the main form, either from the saved startup settings or from a chooser dialog. If
 * the chooser is closed without a choice, Main returns without starting a message loop.
 */
using System;
using System.Windows.Forms;
using Spirit.Forms;
using Spirit.Utils.Common;

namespace Spirit
{
    internal static class Program
    {
        /// <summary>
        /// 程序入口：创建文件与文件夹两个窗口（切换界面时互相显示），运行启动设置选中的那一个
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            // Visual styles and text rendering must be set before any window is created;
            // SetCompatibleTextRenderingDefault throws after that, so both calls precede the
            // constructors.
            Application.SetCompatibleTextRenderingDefault(false);
            FrmRenameFiles files = new FrmRenameFiles();
            FrmRenameFolders folders = new FrmRenameFolders();
            Form form = GetStartForm(files, folders);
            if (form != null)
            {
                Application.Run(form);
            }
        }

        /// <summary>
        /// 启动设置选中的窗口；设置为“显示选择界面”时由用户在选择界面中选择，关闭选择界面而未选择时为 null
        /// </summary>
        internal static Form GetStartForm(FrmRenameFiles files, FrmRenameFolders folders)
        {
            Funcs.StartupSetting.ConfigInfo configInfo = CfgsHelper.Get(new Funcs.StartupSetting.ConfigInfo());
            if (!configInfo.ShowOption)
            {
                // With the chooser turned off, FolderModel true picks the folder window and false
                // picks the file window.
                return configInfo.FolderModel ? (Form)folders : files;
            }
            using (Funcs.StartupSetting.FrmOption frmOption = new Funcs.StartupSetting.FrmOption())
            {
                DialogResult result = frmOption.ShowDialog();
                // Yes maps to the file window, No to the folder window, and any other result, such
                // as Cancel, to null.
                return result == DialogResult.Yes ? files : result == DialogResult.No ? (Form)folders : null;
            }
        }
    }
}
