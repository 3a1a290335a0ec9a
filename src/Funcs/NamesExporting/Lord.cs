/*
 * Exports a list of names built from the current table, as Excel or as text. Both the menu item
 * and the toolbar drop-down get one sub-item per value of either the file or the folder
 * export-type enum. The choice follows the rename type given at construction, and each sub-item's
 * Tag holds its enum value. Click handlers use the list view and table cached in fields by
 * MenuItemDropDownOpening or Execute, so one of those has to run before a sub-item is clicked.
 * Each handler stops on an empty list view or a cancelled save dialog, then builds the names and
 * hands them to ExportingHelper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Spirit.Images;
using Spirit.Model;
using Spirit.Tools.NamesExporting;
using Spirit.Tools.NamesExporting.Files;
using Spirit.Utils.Common;

namespace Spirit.Funcs.NamesExporting
{
    public class Lord : FuncsLord
    {
        /// <summary>
        /// Fixed at construction and never re-read from the table. It decides which enum and
        /// handlers both GetMenuItem and GetToolButton use.
        /// </summary>
        private RenameType renameType; 
        /// <summary>
        /// Holds the table reference as it was when cached. A later reassignment of the caller's
        /// ref variable is not seen until the next Opening or Execute call.
        /// </summary>
        private DataTable dataTable;
        private ListView listView;

        public Lord(RenameType renameType)
        {
            this.renameType = renameType;

            string val = "导出名称";

            ButtonText = val;
            MenuItemText = val;
            ImageKey = val;
            ShortCut = "Ctrl+X";

            RenameModel = RenameModel.Both;
            Suffix = string.Empty;
        }

        public override ToolStripItem GetMenuItem()
        {
            ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();            
            // The menu item carries this instance in its Tag.
            toolStripMenuItem.Tag = this;
            toolStripMenuItem.Text = "导出(&X)...";
            // The menu uses GetMenuItemImage(ImageKey) while the toolbar uses
            // GetImage(ButtonText); both keys are the same string here.
            toolStripMenuItem.Image = ImagesFactory.GetMenuItemImage(ImageKey);

            if (renameType == RenameType.File)
            {
                AppendFileItems(toolStripMenuItem);
            }
            else
            {
                AppendFolderItems(toolStripMenuItem);
            }            

            return toolStripMenuItem;
        }

        public override ToolStripItem GetToolButton()
        {
            ToolStripDropDownButton toolStripDropDownButton = new ToolStripDropDownButton();
            toolStripDropDownButton.Text = ButtonText;
            toolStripDropDownButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripDropDownButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            toolStripDropDownButton.Image = ImagesFactory.GetImage(ButtonText);

            if (renameType == RenameType.File)
            {
                AppendFileItems(toolStripDropDownButton);
            }
            else
            {
                AppendFolderItems(toolStripDropDownButton);
            }           

            return toolStripDropDownButton;
        }

        /// <summary>
        /// Only caches the list view and table for the sub-item click handlers; nothing is exported
        /// until a sub-item is clicked.
        /// </summary>
        public override void MenuItemDropDownOpening(ListView listView, ToolStripStatusLabel labelStatus
            , ref DataTable dataTable)
        {
            this.listView = listView;
            this.dataTable = dataTable;
        }

        private void AppendFileItems(ToolStripItem toolStripItem)
        {
            // Enum.GetValues returns values in ascending order, so the sub-items appear in that
            // order.
            foreach (NamesExportingType namesExportingType in Enum.GetValues(typeof(NamesExportingType)))
            {
                string text = NamesExportingTypeHelper.GetName(namesExportingType);

                ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem()
                {
                    Text = text,
                    Tag = namesExportingType
                };

                toolStripMenuItem.Click += FileItem_Click;

                // ToolStripItem has no DropDownItems, so the container is cast to its concrete
                // type. Anything that is not a drop-down button is treated as a menu item.
                if (toolStripItem is ToolStripDropDownButton)
                {
                    (toolStripItem as ToolStripDropDownButton).DropDownItems.Add(toolStripMenuItem);
                }
                else
                {
                    (toolStripItem as ToolStripMenuItem).DropDownItems.Add(toolStripMenuItem);
                }
            }
        }

        private void FileItem_Click(object sender, EventArgs e)
        {            
            // Nothing is exported from an empty list, and no save dialog is shown.
            if (General.IsEmptyListView(listView))
            {
                return;
            }

            // The dialog only picks the format through IsExcel; the names are built after it
            // closes.
            FrmFileSaving frmDialog = new FrmFileSaving();
            if (frmDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The sender's Tag is the enum value stored when the sub-item was created.
            NamesExportingType exportingType = (NamesExportingType)(sender as ToolStripMenuItem).Tag;
            // Names come from the cached table, not from the list view's items.
            List<string> names = FileNameHelper.BuildNames(dataTable, exportingType);

            if (frmDialog.IsExcel)
            {                
                ExportingHelper.SaveAsExcel(names);
            }
            else
            {
                ExportingHelper.SaveAsText(names);
            }
        }

        private void AppendFolderItems(ToolStripItem toolStripItem)
        {
            // The folder enum shares its name with the file enum imported through the Files
            // namespace, so it is written out in full.
            foreach (Tools.NamesExporting.Folders.NamesExportingType namesExportingType in Enum.GetValues(typeof(Tools.NamesExporting.Folders.NamesExportingType)))
            {
                string text = Tools.NamesExporting.Folders.NamesExportingTypeHelper.GetName(namesExportingType);

                ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem()
                {
                    Text = text,
                    Tag = namesExportingType
                };

                toolStripMenuItem.Click += FolderItem_Click;                

                if (toolStripItem is ToolStripDropDownButton)
                {
                    (toolStripItem as ToolStripDropDownButton).DropDownItems.Add(toolStripMenuItem);
                }
                else
                {
                    (toolStripItem as ToolStripMenuItem).DropDownItems.Add(toolStripMenuItem);
                }                
            }
        }

        private void FolderItem_Click(object sender, EventArgs e)
        {
            if (General.IsEmptyListView(listView))
            {
                return;
            }

            // Folder variant of the save dialog; as with files, cancelling ends the export before
            // any names are built.
            Tools.NamesExporting.Folders.FrmFileSaving frmDialog = new Tools.NamesExporting.Folders.FrmFileSaving();

            if (frmDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            Tools.NamesExporting.Folders.NamesExportingType exportingType = (Tools.NamesExporting.Folders.NamesExportingType)(sender as ToolStripMenuItem).Tag;
            // FolderNameHelper builds the names from the same cached table, driven by the folder
            // export type.
            List<string> names = Tools.NamesExporting.Folders.FolderNameHelper.BuildNames(dataTable, exportingType);

            if (frmDialog.IsExcel)
            {
                ExportingHelper.SaveAsExcel(names);
            }
            else
            {
                ExportingHelper.SaveAsText(names);
            }
        }

        /// <summary>
        /// Like MenuItemDropDownOpening, this only caches state for the click handlers.
        /// </summary>
        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            this.listView = listView;
            this.dataTable = dataTable;
        }
    }
}
