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
            Application.SetCompatibleTextRenderingDefault(false);
            FrmRenameFiles files = new FrmRenameFiles();
            FrmRenameFolders folders = new FrmRenameFolders();
            Application.Run(CfgsHelper.Get(new Funcs.StartupSetting.ConfigInfo()).FolderModel ? (Form)folders : files);
        }
    }
}
