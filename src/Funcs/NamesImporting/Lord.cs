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
        private DataTable dataTable;
        private ListView listView;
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
            ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem()
            {
                Tag = this,
                Text = "导入(&I)...",
                Image = ImagesFactory.GetMenuItemImage(ImageKey)
            };

            ToolStripMenuItem item1 = new ToolStripMenuItem();
            item1.Text = "文本型(&T)...";                
            item1.Click += Item1_Click;
            toolStripMenuItem.DropDownItems.Add(item1);

            ToolStripMenuItem item2 = new ToolStripMenuItem();
            item2.Text = "Excel型(&E)...";                
            item2.Click += Item2_Click;
            toolStripMenuItem.DropDownItems.Add(item2);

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

            ToolStripMenuItem item1 = new ToolStripMenuItem()
            {
                Text = "文本型(&T)..."
            };
            item1.Click += Item1_Click;

            ToolStripMenuItem item2 = new ToolStripMenuItem()
            {
                Text = "Excel型(&E)..."
            };            
            item2.Click += Item2_Click;

            toolStripDropDownButton.DropDownItems.Add(item1);
            toolStripDropDownButton.DropDownItems.Add(item2);

            return toolStripDropDownButton;
        }

        private void Item2_Click(object sender, EventArgs e)
        {
            if (renameType == RenameType.File)
            {
                Spirit.Tools.NamesImporting.FromExcel.Files.FrmCfg frmCfg = new Spirit.Tools.NamesImporting.FromExcel.Files.FrmCfg(new Spirit.Tools.NamesImporting.FromExcel.Files.ConfigInfo());
                if (frmCfg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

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

            listView.Invalidate();
        }

        private void Item1_Click(object sender, EventArgs e)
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

        public override void MenuItemDropDownOpening(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            Execute(listView, labelStatus, ref dataTable);
        }

        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            this.listView = listView;
            this.dataTable = dataTable;
            renameType = RenameHelper.GetRenameType(dataTable);
        }
    }
}
