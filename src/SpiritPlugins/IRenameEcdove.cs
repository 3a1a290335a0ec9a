/*
 * Declares what a plugin supplies: text, image and shortcut for its button and menu entry, rename
 * settings, and an editing hook.
 */
using System.Data;
using System.Windows.Forms;

namespace SpiritPlugins
{
    /// <summary>
    /// 插件接口：Plugins 目录下的 dll 实现它
    /// </summary>
    public interface IRenameEcdove
    {
        string GetButtonText();

        string GetMenuItemText();

        string GetImageKey();

        string GetShortCut();

        int GetRenameModel();

        string GetSuffix();

        /// <summary>
        /// Because the table is passed by ref, an implementation can hand the caller a different
        /// DataTable.
        /// </summary>
        void Edit(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable);
    }
}
