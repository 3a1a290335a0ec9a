/*
 * Hooks the rename-by-Excel function into the host's toolbar and menu, each with Export and Import
 * sub-items. The host hands its current DataTable to Execute or MenuItemDropDownOpening, and that
 * table is cached in _dataTable. Each click handler asks RenameHelper.GetRenameType about the
 * cached table to choose the Files or Folders variant of its dialog. One of those two host calls
 * must therefore run before a click, because the handlers use whatever table was stored last.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Spirit.Funcs.RenameByExcelFile.Files;
using Spirit.Images;
using Spirit.Model;
using Spirit.Utils.Common;

namespace Spirit.Funcs.RenameByExcelFile
{
    public class Lord : FuncsLord
    {
        /// <summary>
        /// The table from the last Execute or MenuItemDropDownOpening call, read by both click
        /// handlers.
        /// </summary>
        DataTable _dataTable;

        public Lord()
        {
            string text = FuncStrings.Name;
            ButtonText = text;
            MenuItemText = text;
            ImageKey = text;
            ShortCut = FuncStrings.ShortCut;
            IsTool = true;
            RenameModel = RenameModel.Both;
            Suffix = string.Empty;
        }

        public override ToolStripItem GetToolButton()
        {
            ToolStripDropDownButton button = new ToolStripDropDownButton
            {
                Text = ButtonText,
                TextImageRelation = TextImageRelation.ImageAboveText,
                DisplayStyle = ToolStripItemDisplayStyle.ImageAndText,
                Image = ImagesFactory.GetImage(ButtonText)
            };

            ToolStripMenuItem itemExport = new ToolStripMenuItem
            {
                Text = FuncStrings.Export
            };
            itemExport.Click += ItemExport_Click;

            ToolStripMenuItem itemImport = new ToolStripMenuItem
            {
                Text = FuncStrings.Import
            };
            itemImport.Click += ItemImport_Click;

            button.DropDownItems.Add(itemExport);
            button.DropDownItems.Add(itemImport);
            return button;
        }


        public override ToolStripItem GetMenuItem()
        {
            // The base builds the menu item, and the cast requires it to be a ToolStripMenuItem.
            ToolStripMenuItem item = (ToolStripMenuItem)base.GetMenuItem();
            item.DropDownItems.Add(FuncStrings.Export, null, ItemExport_Click);
            item.DropDownItems.Add(FuncStrings.Import, null, ItemImport_Click);
            return item;
        }

        public override void MenuItemDropDownOpening(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            _dataTable = dataTable;
        }

        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            _dataTable = dataTable;
        }

        /// <summary>
        /// Export passes the cached table to the dialog so its rows can be written out.
        /// </summary>
        void ItemExport_Click(object sender, EventArgs e)
        {
            if (RenameHelper.GetRenameType(_dataTable) == RenameType.File)
                using (FrmExport frm = new FrmExport(_dataTable)) frm.ShowDialog();
            else
                using (Folders.FrmExport frm = new Folders.FrmExport(_dataTable)) frm.ShowDialog();
        }

        /// <summary>
        /// Import uses the table only to choose between the Files and Folders forms and does not
        /// pass it on.
        /// </summary>
        void ItemImport_Click(object sender, EventArgs e)
        {
            if (RenameHelper.GetRenameType(_dataTable) == RenameType.File)
                using (Files.FrmMain frm = new Files.FrmMain(true)) frm.ShowDialog();
            else
                using (Folders.FrmMain frm = new Folders.FrmMain(true)) frm.ShowDialog();
        }
    }
}
