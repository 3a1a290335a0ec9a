using System.Data;
using System.Windows.Forms;
using Spirit.Utils.Common;

namespace Spirit.Funcs.Number
{
    /// <summary>
    /// 数字编号
    /// </summary>
    public class Lord : FuncsLord
    {
        /// <summary>
        /// Every label uses this one text. ShortCut is empty, so the function has no key binding.
        /// </summary>
        public Lord()
        {
            string text = "数字编号";
            ButtonText = text;
            MenuItemText = text;
            ImageKey = text;
            ShortCut = "";
            IsTool = true;
            RenameModel = RenameModel.Both;
            Suffix = string.Empty;
        }

        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            if (General.IsEmptyListView(listView))
            {
                return;
            }

            using FrmCfg frmCfg = new FrmCfg(CfgsHelper.Get(new ConfigInfo()));
            // The settings are saved as soon as the settings dialog returns OK. A later cancel in
            // the run dialog does not undo that save.
            if (frmCfg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            CfgsHelper.Save(frmCfg.Config);

            using FrmRun frmRun = new FrmRun(dataTable, frmCfg.Config);
            if (frmRun.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // The caller's table is replaced only on OK. On cancel or error it stays untouched.
            dataTable = frmRun.NewDataTable;
        }
    }
}
