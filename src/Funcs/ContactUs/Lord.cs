using System.Data;
using System.Windows.Forms;

namespace Spirit.Funcs.ContactUs
{
    /// <summary>
    /// 联系客服
    /// </summary>
    public class Lord : FuncsLord
    {
        public Lord()
        {
            string text = "联系客服";
            ButtonText = text;
            MenuItemText = text;
            ImageKey = text;
            ShortCut = "N/A";
            IsTool = true;
            RenameModel = RenameModel.Both;
            Suffix = string.Empty;
            DataRequired = false;
        }

        /// <summary>
        /// Only shows the dialog. The table is never changed.
        /// </summary>
        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            using FrmMain frmMain = new FrmMain();
            frmMain.ShowDialog();
        }
    }
}
