using Spirit.Images;
using Spirit.Utils.Common;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Spirit.Funcs.FirstLetterChanging
{
    public class Lord : FuncsLord
    {
        private ListView currentListView;

        private DataTable currentDataTable;

        public Lord()
        {
            string string_ = StringTable.Get(6772);
            this.ButtonText = string_;
            this.MenuItemText = string_;
            this.ImageKey = string_;
            this.ShortCut = StringTable.Get(40418);
            this.RenameModel = RenameModel.Both;
            this.Suffix = string.Empty;
        }

        public override ToolStripItem GetMenuItem()
        {
            if (string.IsNullOrEmpty(this.MenuItemText))
            {
                return new ToolStripSeparator();
            }
            ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem
            {
                Tag = this,
                Text = StringTable.Get(6772),
                Image = ImagesFactory.GetImage(this.ImageKey)
            };
            ToolStripMenuItem toolStripMenuItem2 = new ToolStripMenuItem();
            toolStripMenuItem2.Text = StringTable.Get(42630);
            toolStripMenuItem2.Click += this.UpperCase_Click;
            ToolStripMenuItem toolStripMenuItem3 = new ToolStripMenuItem();
            toolStripMenuItem3.Text = StringTable.Get(42654);
            toolStripMenuItem3.Click += this.LowerCase_Click;
            toolStripMenuItem.DropDownItems.Add(toolStripMenuItem2);
            toolStripMenuItem.DropDownItems.Add(toolStripMenuItem3);
            return toolStripMenuItem;
        }

        /// <summary>
        /// 工具条按钮：下拉出与菜单相同的两项
        /// </summary>
        public override ToolStripItem GetToolButton()
        {
            if (string.IsNullOrEmpty(this.ButtonText))
            {
                return new ToolStripSeparator();
            }
            ToolStripDropDownButton button = new ToolStripDropDownButton(this.ButtonText, ImagesFactory.GetImage(this.ImageKey)) { Tag = this };
            button.TextImageRelation = TextImageRelation.ImageAboveText;
            ToolStripMenuItem menuItem = (ToolStripMenuItem)this.GetMenuItem();
            button.DropDownItems.AddRange(menuItem.DropDownItems.Cast<ToolStripItem>().ToArray());
            return button;
        }

        public override void MenuItemDropDownOpening(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            this.currentListView = listView;
            this.currentDataTable = dataTable;
        }

        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            this.currentListView = listView;
            this.currentDataTable = dataTable;
        }

        private void ChangeFirstLetter(bool upper = true)
        {
            string columnName = General.GetColumnName(this.currentDataTable);
            foreach (DataRow dataRow in this.currentDataTable.Rows)
            {
                string text = (string)dataRow[columnName];
                string text2 = text;
                string text3 = "";
                if (RenameHelper.GetRenameType(this.currentDataTable) == Spirit.Model.RenameType.File)
                {
                    text2 = Path.GetFileNameWithoutExtension(text);
                    text3 = Path.GetExtension(text);
                }
                string text4 = "";
                for (int i = 0; i < text2.Length; i++)
                {
                    if (i == 0)
                    {
                        if (upper)
                        {
                            text4 += text2[i].ToString().ToUpper();
                        }
                        else
                        {
                            text4 += text2[i].ToString().ToLower();
                        }
                    }
                    else
                    {
                        text4 += text2[i].ToString();
                    }
                }
                dataRow[columnName] = General.Trim(text4 + text3);
            }
            this.currentListView.Refresh();
            this.currentListView.Invalidate(true);
            this.currentListView.Focus();
        }

        private void UpperCase_Click(object sender, EventArgs e)
        {
            this.ChangeFirstLetter(true);
        }

        private void LowerCase_Click(object sender, EventArgs e)
        {
            this.ChangeFirstLetter(false);
        }
    }
}
