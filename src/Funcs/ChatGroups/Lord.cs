/*
 * Adds a command, bound to Ctrl+J, whose Execute ignores the list view and the table and only
 * calls General.ShowChatGroupMessageBox.
 */
using Spirit.Utils.Common;
using System.Windows.Forms;
using System.Data;


namespace Spirit.Funcs.ChatGroups
{
    public class Lord : FuncsLord
    {
        public Lord()
        {
            var name = "交流群聊";

            ButtonText = name;
            MenuItemText = name;
            ImageKey = name;
            ShortCut = "Ctrl+J";

            IsTool = true;
            RenameModel = RenameModel.Both;

            Suffix = string.Empty; 
        }

        protected override void Execute(ListView listView, System.Windows.Forms.ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            General.ShowChatGroupMessageBox();             
        }
    }
}
