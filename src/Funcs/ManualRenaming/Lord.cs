/*
 * Lets the user hand-edit the new name of one row. The action's Execute, the list view's
 * double-click handler and the Enter-key handler all lead to EditNewName. EditNewName opens a file
 * or folder edit dialog, depending on the rename type read from the row's table, and writes the
 * trimmed result back into the row. The double-click and Enter paths first read the double-click
 * setting. When its Open flag is set, they open the file, or show the folder in Explorer, instead
 * of editing. Callers invalidate the list view afterwards so it repaints from the changed row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Spirit.Model;
using Spirit.Utils.Common;

namespace Spirit.Funcs.ManualRenaming
{
    public class Lord : FuncsLord
    {
        public Lord()
        {
            // One string feeds the button text, menu text and image key, so the three stay in
            // step.
            string val = "手动改名";

            ButtonText = val;
            MenuItemText = val;
            ImageKey = val;
            ShortCut = "Ctrl+X";

            IsTool = false;
            SelectedRequired = true;
            RenameModel = RenameModel.Both;
        }

        /// <summary>
        /// Shared by the Enter key and double-click. The setting is fetched anew on each call
        /// rather than held in a field.
        /// </summary>
        public static void KeyboardEnterClick(DataRow dr)
        {
            string path = (string)(dr[General.FileName]);
            var configInfo = CfgsHelper.Get(new Spirit.Funcs.DoubleClickSetting.ConfigInfo());
            if (configInfo.Open)
            {
                if (RenameHelper.GetRenameType(dr.Table) == RenameType.File)
                {
                    General.ShellOpen(path);
                }
                else
                {
                    // Explorer's "/select," switch opens the containing folder with this item
                    // highlighted.
                    System.Diagnostics.Process.Start("explorer", "/select," + (string)(dr[General.FileName]));
                }               
                return;
            }

            EditNewName(dr);            
        }

        public static void MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // GetItemAt returns null when the click lands outside every item, so clicks on
                // empty space do nothing.
                ListViewItem item = (sender as ListView).GetItemAt(e.X, e.Y);
                if (item == null) return;

                // The row behind each list item is carried in its Tag.
                KeyboardEnterClick(item.Tag as DataRow);
                (sender as ListView).Invalidate();
            }
            catch (Exception ex)
            {
                // Any exception from opening or editing is shown as a warning instead of escaping
                // the event handler.
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);                
            }                   
        }

        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            // When several items are selected, only the first selected index is edited.
            if (listView.SelectedIndices.Count == 0) return;

            EditNewName(listView.Items[listView.SelectedIndices[0]].Tag as DataRow);
            listView.Invalidate();
        }

        private static void EditNewName(DataRow dr)
        {                       
            FrmEditFile frmFile;
            if (RenameHelper.GetRenameType(dr.Table) == RenameType.File)
            {
                // The dialog gets the current name, its path, the pending new name and the
                // Original column, all cast straight to string.
                frmFile = new FrmEditFile(
                    (string)(dr[General.FileName])
                    , (string)(dr[General.FilePath])
                    , (string)(dr[General.NewFileName])
                     , (string)(dr[General.Original]));
                // The row changes only on OK; cancelling leaves NewFileName as it was.
                if (frmFile.ShowDialog() == DialogResult.OK)
                    dr[General.NewFileName] = General.Trim(frmFile.NewFileName);
            }
            else
            {
                FrmEditFolder frmFolder = new FrmEditFolder(
                    (string)(dr[General.FileName])
                    , (string)(dr[General.FolderPath])
                    , (string)(dr[General.NewFolder])
                     , (string)(dr[General.Original]));
                // Same rule for folders: only OK writes the trimmed name into NewFolder.
                if (frmFolder.ShowDialog() == DialogResult.OK)
                    dr[General.NewFolder] = General.Trim(frmFolder.NewFolderName);
            }
        }
    }
}
