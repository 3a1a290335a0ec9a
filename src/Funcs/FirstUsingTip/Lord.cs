/*
 * Shows the first-use tip unless a marker file exists beside the executable. The marker is created
 * only when the user confirms with the checkbox ticked. Any error, such as an unwritable folder,
 * is swallowed so that startup continues.
 */
using System.IO;
using System.Windows.Forms;

namespace Spirit.Funcs.FirstUsingTip
{
    /// <summary>
    /// 首次使用提示（主窗口显示时调用）
    /// </summary>
    public class Lord
    {
        /// <summary>
        /// 未勾选“下次不再显示”时显示提示窗口
        /// </summary>
        public static void Show()
        {
            try
            {
                string flagPath = Path.Combine(Application.StartupPath, "FirstUsingTip.txt");
                if (!File.Exists(flagPath))
                {
                    FrmMain form = new FrmMain();
                    if (form.ShowDialog() == DialogResult.OK && form.DontShowItAgainNextTime)
                    {
                        // Only the file's existence is checked later, so an empty file is enough.
                        File.WriteAllText(flagPath, "");
                    }
                }
            }
            catch { }
        }
    }
}
