/*
 * Same toolbar-button setting command as Files.Lord, with its own display text, no shortcut, and a
 * separate XML file handled by the inherited Execute.
 */
using Newtonsoft.Json;

namespace Spirit.Funcs.ToolButtonsSetting.Folders
{
    public class Lord : Files.Lord
    {
        public Lord()
        {
            string text = "文件夹工具栏按钮设置"; ButtonText = text; MenuItemText = text; ImageKey = text; ShortCut = "N/A";
            IsTool = true;
            RenameModel = RenameModel.Both;
            DataRequired = false;
            toolButtonsFile = "RenameFolderToolButtons.xml";
        }
    }
}
