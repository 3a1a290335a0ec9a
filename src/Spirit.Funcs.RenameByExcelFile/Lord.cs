using System;
using System.Data;
using System.Windows.Forms;
using Spirit.Funcs.RenameByExcelFile.Files;
using Spirit.Images;

namespace Spirit.Funcs.RenameByExcelFile
{
    public class Lord : FuncsLord
    {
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
            itemImport.Click += delegate { new Folders.FrmMain(true).ShowDialog(); };

            button.DropDownItems.Add(itemExport);
            button.DropDownItems.Add(itemImport);
            return button;
        }


        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            _dataTable = dataTable;
        }

        void ItemExport_Click(object sender, EventArgs e)
        {
            new FrmExport(_dataTable).ShowDialog();
        }
    }
}
