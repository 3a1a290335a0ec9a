/*
 * Runs the case-conversion tool. The rename table decides between the file and folder variants.
 * The chosen variant's settings dialog is shown, accepted settings are saved, and then its run
 * dialog is shown and the table it produces is adopted. Cancelling either dialog returns early and
 * leaves the table untouched. The constructor reuses one shared text for the button, the menu and
 * the image key.
 */
using System.Data;
using System.Windows.Forms;
using Spirit.Utils.Common;

namespace Spirit.Funcs.UppercaseLowercase
{
    public class Lord : FuncsLord
    {
        /// <summary>
        /// 按钮的文本显示与菜单的文本显示相同，都统一使用这个成员变量。
        /// </summary>
        static string btnAllTxt = ButtonConst.UpLowercase;

        public Lord()
        {
            ButtonText = btnAllTxt;
            MenuItemText = btnAllTxt;
            ImageKey = btnAllTxt;
            ShortCut = ButtonConst.ShortcutKeys.UpLowercase;
            IsTool = true;
            this.RenameModel = Funcs.RenameModel.Both;
            // Clearing the suffix overrides the dialog-menu suffix set by the base constructor, so
            // GetMenuItem appends nothing after the shortcut.
            Suffix = string.Empty;
        }

        /// <summary>
        /// 执行
        /// </summary>
        /// <param name="listView"></param>
        /// <param name="labelStatus"></param>
        /// <param name="dataTable"></param>
        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            if (General.IsEmptyListView(listView))
            {
                return;
            }

            // Anything not classified as File falls into the folder branch below.
            Spirit.Model.RenameType renameType = RenameHelper.GetRenameType(dataTable);
            if (renameType == Spirit.Model.RenameType.File)
            {
                var cfg = CfgsHelper.Get(new Files.ConfigInfo());

                using Files.FrmCfg frmCfg = new Files.FrmCfg(cfg);
                if (frmCfg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                cfg = frmCfg.Config;
                // Settings are saved as soon as the config dialog is accepted, so they persist
                // even if the run dialog is then cancelled.
                CfgsHelper.Save(cfg);

                using Files.FrmRun frmRun = new Files.FrmRun(dataTable, cfg);

                if (frmRun.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // Assigning the ref argument hands the renamed table back through Run to its
                // caller.
                dataTable = frmRun.NewDataTable;
            }
            else // Folder
            {
                var cfg = CfgsHelper.Get(new Folders.ConfigInfo());

                using Folders.FrmCfg frmCfg = new Folders.FrmCfg(cfg);
                if (frmCfg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                cfg = frmCfg.Config;
                CfgsHelper.Save(cfg);

                using Folders.FrmRun frmRun = new Folders.FrmRun(dataTable, cfg);

                if (frmRun.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                dataTable = frmRun.NewDataTable;
            }

            listView.Refresh();
            listView.Invalidate(true);
            listView.Focus();
        }
    }
}
