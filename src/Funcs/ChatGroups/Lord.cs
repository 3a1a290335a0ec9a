using Spirit.Utils.Common;
using System.Windows.Forms;
using System.Data;
using System.Runtime.CompilerServices;


namespace Spirit.Funcs.ChatGroups
{
    public class Lord : FuncsLord
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Lord()
        {
            var strEmpty = "交流群聊";

            ButtonText = strEmpty;
            MenuItemText = strEmpty;
            ImageKey = strEmpty;
            ShortCut = "Ctrl+J";

            IsTool = true;
            RenameModel = RenameModel.Both;

            Suffix = string.Empty; 
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Execute(ListView listView, System.Windows.Forms.ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            General.ShowChatGroupMessageBox();             
        }
    }
}
