/*
 * Menu and toolbar function that changes the case of the first character of every name in the
 * current table, to upper or lower, and leaves the extension alone when files are renamed. The
 * list view and table are stored when the menu opens or the function runs. The two sub-item click
 * handlers, which get only a sender, later work on those stored references. The toolbar button
 * reuses the sub-items built by GetMenuItem.
 */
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
        /// <summary>
        /// Must be set by MenuItemDropDownOpening or Execute before either sub-item is clicked.
        /// </summary>
        private ListView currentListView;

        private DataTable currentDataTable;

        public Lord()
        {
            string name = StringTable.Get(6772);
            this.ButtonText = name;
            this.MenuItemText = name;
            this.ImageKey = name;
            this.ShortCut = StringTable.Get(40418);
            this.RenameModel = RenameModel.Both;
            this.Suffix = string.Empty;
        }

        public override ToolStripItem GetMenuItem()
        {
            // An empty menu text turns this entry into a separator.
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
            ToolStripMenuItem upperItem = new ToolStripMenuItem();
            upperItem.Text = StringTable.Get(42630);
            upperItem.Click += this.UpperCase_Click;
            ToolStripMenuItem lowerItem = new ToolStripMenuItem();
            lowerItem.Text = StringTable.Get(42654);
            lowerItem.Click += this.LowerCase_Click;
            toolStripMenuItem.DropDownItems.Add(upperItem);
            toolStripMenuItem.DropDownItems.Add(lowerItem);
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
            // The sub-items are put in an array first, because adding an item to the button takes
            // it out of the menu item's collection while that collection is being read.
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
            // Every row in the table is changed, not just the selected ones.
            string columnName = General.GetColumnName(this.currentDataTable);
            foreach (DataRow dataRow in this.currentDataTable.Rows)
            {
                string name = (string)dataRow[columnName];
                string baseName = name;
                string ext = "";
                // For files only the base name changes, so "readme.txt" becomes "Readme.txt";
                // other rename types treat the whole name as the base.
                if (RenameHelper.GetRenameType(this.currentDataTable) == Spirit.Model.RenameType.File)
                {
                    baseName = Path.GetFileNameWithoutExtension(name);
                    ext = Path.GetExtension(name);
                }
                string newName = "";
                // Only index 0 is case-mapped, using the current culture; a name such as
                // ".gitignore" has an empty base, so it comes back as just its extension,
                // unchanged.
                for (int i = 0; i < baseName.Length; i++)
                {
                    if (i == 0)
                    {
                        if (upper)
                        {
                            newName += baseName[i].ToString().ToUpper();
                        }
                        else
                        {
                            newName += baseName[i].ToString().ToLower();
                        }
                    }
                    else
                    {
                        newName += baseName[i].ToString();
                    }
                }
                dataRow[columnName] = General.Trim(newName + ext);
            }
            // Repaints the list so it shows the changed names, then gives it focus.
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
