using System.Windows.Forms;
using System.Data;
using Spirit.Utils.Common;

namespace Spirit.Funcs.FolderSplitting
{
    public class Lord : FuncsLord
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Lord()
        {
            BeqgvstiK35bp7BSpJ.wjLwxB3UNpqdCWnAUn.xiCY6VwzN0RER();
            string s = cP4n5LnD08lSVCJft6.eyjCdIC5CsYSoP97cC.yqDDh6Tffr(36728);
            ButtonText = s;
            MenuItemText = s;
            ImageKey = s;
            ShortCut = cP4n5LnD08lSVCJft6.eyjCdIC5CsYSoP97cC.yqDDh6Tffr(19100);
            IsTool = true;
            RenameModel = RenameModel.Both;
            DataRequired = false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            new FrmMain().ShowDialog();
        }
    }
}
