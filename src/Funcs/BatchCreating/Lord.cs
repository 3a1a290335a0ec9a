/*
 * Registers the "批量新建" tool with the host framework. Both the menu item and the toolbar drop-down
 * offer the same two entries, one opening the batch-create-files dialog and one the
 * batch-create-folders dialog, each shown modally. Execute does nothing, so all work happens
 * inside those dialogs.
 */
using System.Data;
using System.Windows.Forms;
using Spirit.Images;

namespace Spirit.Funcs.BatchCreating
{
    public class Lord : Spirit.Funcs.FuncsLord
    {

        /// <summary>
        /// 构造函数
        /// </summary>
        public Lord()
            : base()
        {
            // One string serves as button text, menu text and image key, so the menu image (looked
            // up by ImageKey) and the toolbar image (looked up by ButtonText) resolve to the same
            // entry.
            this.ButtonText = this.MenuItemText = this.ImageKey = "批量新建";
            this.ShortCut = "Ctrl+Shift+m";
            this.IsTool = true;
            this.RenameModel = Spirit.Funcs.RenameModel.Both;
            this.Suffix = string.Empty;
            this.DataRequired = false;
        }

        /// <summary>
        /// 菜单项，点击之后配置向左边列表中添加文件
        /// </summary>
        /// <returns></returns>
        public override ToolStripItem GetMenuItem()
        {
            // An empty menu text makes this entry a separator instead of a menu.
            if (string.IsNullOrEmpty(this.MenuItemText))
            {
                return new ToolStripSeparator();
            }
            // Tag holds this instance so the menu item can be traced back to the tool that built
            // it.
            ToolStripMenuItem menuButton = new ToolStripMenuItem() { Tag = this, Text = "批量新建", Image = ImagesFactory.GetImage(ImageKey) };
            ToolStripMenuItem itemCreateFiles = new ToolStripMenuItem();
            itemCreateFiles.Text = "新建文件(&F)...";
            // Each click creates a fresh dialog; "using var" disposes it once ShowDialog returns.
            itemCreateFiles.Click += (s, e) => { using var frm = new Spirit.Funcs.BatchCreating.BatchCreatingFiles.FrmMain(); frm.ShowDialog(); };
            menuButton.DropDownItems.Add(itemCreateFiles);
            ToolStripMenuItem itemCreateFolders = new ToolStripMenuItem();
            itemCreateFolders.Text = "新建文件夹(&D)...";
            itemCreateFolders.Click += (s, e) => { using var frm = new Spirit.Funcs.BatchCreating.BatchCreatingFolders.FrmMain(); frm.ShowDialog(); };
            menuButton.DropDownItems.Add(itemCreateFolders);
            return menuButton;
        }
        /// <summary>
        /// Builds the toolbar counterpart of GetMenuItem: a drop-down button with the image above
        /// the text and the same two dialog entries.
        /// </summary>
        public override ToolStripItem GetToolButton()
        {
            ToolStripDropDownButton menuButton = new ToolStripDropDownButton()
            {
                Text = this.ButtonText,
                TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText,
                DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText,
                Image = ImagesFactory.GetImage(ButtonText)
            };

            ToolStripMenuItem itemCreateFiles = new ToolStripMenuItem()
            {
                Text = "新建文件(&F)...",
            };
            itemCreateFiles.Click += (s, e) => { using var frm = new Spirit.Funcs.BatchCreating.BatchCreatingFiles.FrmMain(); frm.ShowDialog(); };
            ToolStripMenuItem itemCreateFolders = new ToolStripMenuItem()
            {
                Text = "新建文件夹(&D)...",
            };
            itemCreateFolders.Click += (s, e) => { using var frm = new Spirit.Funcs.BatchCreating.BatchCreatingFolders.FrmMain(); frm.ShowDialog(); };

            menuButton.DropDownItems.Add(itemCreateFiles);
            menuButton.DropDownItems.Add(itemCreateFolders);
            
            return menuButton;
        }

        /// <summary>
        /// 重命名
        /// </summary>
        /// <param name="listView"></param>
        /// <param name="labelStatus"></param>
        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            

        }
    }
}
