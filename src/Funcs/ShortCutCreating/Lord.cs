/*
 * Writes a desktop shortcut to the running executable. On Unix platforms this is a .desktop entry
 * that launches it through mono; elsewhere it is an .url internet-shortcut file that points at the
 * executable's file URI. An existing shortcut of the same name is overwritten, and both success
 * and failure are reported in a message box.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Spirit.Utils.Common;

namespace Spirit.Funcs.ShortCutCreating
{
    /// <summary>
    /// 创建桌面快捷方式（Windows 上为 .url 文件，Linux 上为 .desktop 文件）
    /// </summary>
    public class Lord : FuncsLord
    {
        public Lord()
        {
            string text = "创建桌面快捷方式";
            ButtonText = text;
            MenuItemText = text;
            ImageKey = text;
            ShortCut = "N/A";
            IsTool = true;
            RenameModel = RenameModel.Both;
            Suffix = string.Empty;
            DataRequired = false;
        }

        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            try
            {
                string desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                // Creating the folder first lets the write below succeed when the desktop
                // directory does not exist yet; the call does nothing if it already exists.
                Directory.CreateDirectory(desktop);
                string exePath = Application.ExecutablePath;
                string fileName;
                string content;
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                {
                    fileName = Path.Combine(desktop, "文件名精灵.desktop");
                    // Exec quotes the executable path so that spaces in it survive, and Path sets
                    // the working directory to the startup folder.
                    content = "[Desktop Entry]\nType=Application\nName=文件名精灵\nExec=mono \"" + exePath + "\"\nPath=" + Application.StartupPath + "\nTerminal=false\n";
                }
                else
                {
                    fileName = Path.Combine(desktop, "文件名精灵.url");
                    content = "[InternetShortcut]\r\nURL=" + new Uri(exePath).AbsoluteUri + "\r\nIconFile=" + exePath + "\r\nIconIndex=0\r\n";
                }
                // UTF8Encoding(false) writes UTF-8 without a byte-order mark, so the first line
                // starts directly with the section header.
                File.WriteAllText(fileName, content, new UTF8Encoding(false));
                MsgBoxs.ShowInfo("桌面快捷方式创建成功：\r\n" + fileName);
            }
            catch (Exception ex)
            {
                MsgBoxs.ShowError("桌面快捷方式创建失败：" + ex.Message);
            }
        }
    }
}
