using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Spirit;
using Spirit.Funcs;

namespace Spirit.Funcs.Sponsor
{
    public class Lord : FuncsLord
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Lord()
        {
            string caption = "捐赠赞助";
            ButtonText = caption;
            MenuItemText = caption;
            ImageKey = caption;
            ShortCut = "捐赠";
            IsTool = true;
            RenameModel = RenameModel.Both;
            Suffix = string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            new FrmMain().ShowDialog();
        }
    }
}
