/*
 * Imports new names from a text or Excel source into the current table. Both the menu item and the
 * toolbar drop-down offer one text sub-item and one Excel sub-item, sharing the same click
 * handlers. A click first opens a config dialog seeded with a fresh ConfigInfo. On OK, a run
 * dialog receives the cached table and the chosen config, and the list view is then invalidated so
 * it repaints. Execute, which MenuItemDropDownOpening also calls, caches the list view and table
 * and reads the rename type from the table. That caching has to happen before a sub-item is
 * clicked.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Spirit.Images;
using Spirit.Model;
using Spirit.Utils.Common;

namespace Spirit.Funcs.NamesImporting
{
    public class Lord : FuncsLord
    {
        /// <summary>
        /// Cached by Execute and handed to each run dialog.
        /// </summary>
        private DataTable dataTable;
        private ListView listView;
        /// <summary>
        /// Derived from the table on each Execute, unlike the export action, where it is fixed at
        /// construction.
        /// </summary>
        private RenameType renameType;

        public Lord()
        {
            string val = "导入名称";

            ButtonText = val;
            MenuItemText = val;
            ImageKey = val;
            ShortCut = "Ctrl+I";

            IsTool = true;

            RenameModel = RenameModel.Both;
            Suffix = string.Empty;
        }

        public override ToolStripItem GetMenuItem()
        {            
            // The menu item carries this instance in its Tag.
            ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem()
            {
                Tag = this,
                Text = "导入(&I)...",
                Image = ImagesFactory.GetMenuItemImage(ImageKey)
            };

            // Text comes first, then Excel; the toolbar button adds them in the same order.
            ToolStripMenuItem textItem = new ToolStripMenuItem();
            textItem.Text = "文本型(&T)...";                
            textItem.Click += TextItem_Click;
            toolStripMenuItem.DropDownItems.Add(textItem);

            ToolStripMenuItem excelItem = new ToolStripMenuItem();
            excelItem.Text = "Excel型(&E)...";                
            excelItem.Click += ExcelItem_Click;
            toolStripMenuItem.DropDownItems.Add(excelItem);

            return toolStripMenuItem;            
        }

        public override ToolStripItem GetToolButton()
        {
            ToolStripDropDownButton toolStripDropDownButton = new ToolStripDropDownButton()
            {
                Text = ButtonText,
                TextImageRelation = TextImageRelation.ImageAboveText,
                DisplayStyle = ToolStripItemDisplayStyle.ImageAndText,
                Image = ImagesFactory.GetImage(ButtonText)
            };

            ToolStripMenuItem textItem = new ToolStripMenuItem()
            {
                Text = "文本型(&T)..."
            };
            textItem.Click += TextItem_Click;

            ToolStripMenuItem excelItem = new ToolStripMenuItem()
            {
                Text = "Excel型(&E)..."
            };            
            excelItem.Click += ExcelItem_Click;

            toolStripDropDownButton.DropDownItems.Add(textItem);
            toolStripDropDownButton.DropDownItems.Add(excelItem);

            return toolStripDropDownButton;
        }

        /// <summary>
        /// Chooses the file or folder Excel dialogs by the cached rename type; each FrmCfg/FrmRun
        /// pair comes from the same namespace.
        /// </summary>
        private void ExcelItem_Click(object sender, EventArgs e)
        {
            if (renameType == RenameType.File)
            {
                // A new ConfigInfo is passed each time, so the dialog starts from whatever values
                // a fresh object holds.
                Spirit.Tools.NamesImporting.FromExcel.Files.FrmCfg frmCfg = new Spirit.Tools.NamesImporting.FromExcel.Files.FrmCfg(new Spirit.Tools.NamesImporting.FromExcel.Files.ConfigInfo());
                // Cancelling here returns before the run dialog and before the repaint.
                if (frmCfg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // The run dialog is given the cached table itself, together with the config
                // accepted in FrmCfg.
                Spirit.Tools.NamesImporting.FromExcel.Files.FrmRun frmRun = new Spirit.Tools.NamesImporting.FromExcel.Files.FrmRun(dataTable, frmCfg.Config);
                frmRun.ShowDialog();
            }
            else
            {
                Spirit.Tools.NamesImporting.FromExcel.Folders.FrmCfg frmCfg = new Spirit.Tools.NamesImporting.FromExcel.Folders.FrmCfg(new Spirit.Tools.NamesImporting.FromExcel.Folders.ConfigInfo());
                if (frmCfg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                Spirit.Tools.NamesImporting.FromExcel.Folders.FrmRun frmRun = new Spirit.Tools.NamesImporting.FromExcel.Folders.FrmRun(dataTable, frmCfg.Config);
                frmRun.ShowDialog();
            }

            // Reached only after a run dialog has closed, so the list repaints from the table.
            listView.Invalidate();
        }

        private void TextItem_Click(object sender, EventArgs e)
        {

            if (renameType == RenameType.File)
            {
                Spirit.Tools.NamesImporting.FromText.Files.FrmCfg frmCfg = new Spirit.Tools.NamesImporting.FromText.Files.FrmCfg(new Spirit.Tools.NamesImporting.FromText.Files.ConfigInfo());
                if (frmCfg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                Spirit.Tools.NamesImporting.FromText.Files.FrmRun frmRun = new Spirit.Tools.NamesImporting.FromText.Files.FrmRun(dataTable, frmCfg.Config);
                frmRun.ShowDialog();
            }
            else
            {
                Spirit.Tools.NamesImporting.FromText.Files.FrmCfg frmCfg = new Spirit.Tools.NamesImporting.FromText.Files.FrmCfg(new Spirit.Tools.NamesImporting.FromText.Files.ConfigInfo());
                if (frmCfg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                Spirit.Tools.NamesImporting.FromText.Files.FrmRun frmRun = new Spirit.Tools.NamesImporting.FromText.Files.FrmRun(dataTable, frmCfg.Config);
                frmRun.ShowDialog();
            }

            listView.Invalidate();
        }

        /// <summary>
        /// Opening the menu refreshes the cached list view, table and rename type by delegating to
        /// Execute.
        /// </summary>
        public override void MenuItemDropDownOpening(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            Execute(listView, labelStatus, ref dataTable);
        }

        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            this.listView = listView;
            this.dataTable = dataTable;
            // The rename type is read from the table at this moment, so it follows whatever table
            // is current.
            renameType = RenameHelper.GetRenameType(dataTable);
        }
    }
}
