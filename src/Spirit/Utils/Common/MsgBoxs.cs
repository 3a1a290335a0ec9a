/*
 * Shows modal message boxes with one fixed caption and an OK button. The three methods differ only
 * in the icon they show, and the private constructor keeps the class from being instantiated.
 */
using System.Windows.Forms;

namespace Spirit.Utils.Common
{
    /// <summary>
    /// <para>消息框</para>
    /// </summary>
    public class MsgBoxs
    {
        private MsgBoxs() { }

        /// <summary>
        /// 显示消息对话框
        /// </summary>
        /// <param name="message"></param>
        public static void ShowInfo(string message)
        {
            // MessageBox.Show blocks the calling thread until the user closes the box.
            MessageBox.Show(message, "文件名精灵2024", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 显示消息对话框
        /// </summary>
        /// <param name="message"></param>
        public static void ShowWarning(string message)
        {
            MessageBox.Show(message, "文件名精灵2024", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 显示消息对话框
        /// </summary>
        /// <param name="message"></param>
        public static void ShowError(string message)
        {
            MessageBox.Show(message, "文件名精灵2024", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
