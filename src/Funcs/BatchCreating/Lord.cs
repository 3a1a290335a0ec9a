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
            if (string.IsNullOrEmpty(this.MenuItemText))
            {
                return new ToolStripSeparator();
            }
            ToolStripMenuItem menuButton = new ToolStripMenuItem() { Tag = this, Text = "批量新建", Image = ImagesFactory.GetImage(ImageKey) };
            ToolStripMenuItem menuItem1 = new ToolStripMenuItem();
            menuItem1.Text = "新建文件(&F)...";
            menuItem1.Click += (s, e) => { using var frm = new Spirit.Funcs.BatchCreating.BatchCreatingFiles.FrmMain(); frm.ShowDialog(); };
            menuButton.DropDownItems.Add(menuItem1);
            ToolStripMenuItem menuItem2 = new ToolStripMenuItem();
            menuItem2.Text = "新建文件夹(&D)...";
            menuItem2.Click += (s, e) => { using var frm = new Spirit.Funcs.BatchCreating.BatchCreatingFolders.FrmMain(); frm.ShowDialog(); };
            menuButton.DropDownItems.Add(menuItem2);
            return menuButton;
        }
        public override ToolStripItem GetToolButton()
        {
            ToolStripDropDownButton menuButton = new ToolStripDropDownButton()
            {
                Text = this.ButtonText,
                TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText,
                DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText,
                Image = ImagesFactory.GetImage(ButtonText)
            };

            ToolStripMenuItem menuItem1 = new ToolStripMenuItem()
            {
                Text = "新建文件(&F)...",
            };
            menuItem1.Click += (s, e) => { using var frm = new Spirit.Funcs.BatchCreating.BatchCreatingFiles.FrmMain(); frm.ShowDialog(); };
            ToolStripMenuItem menuItem2 = new ToolStripMenuItem()
            {
                Text = "新建文件夹(&D)...",
            };
            menuItem2.Click += (s, e) => { using var frm = new Spirit.Funcs.BatchCreating.BatchCreatingFolders.FrmMain(); frm.ShowDialog(); };

            menuButton.DropDownItems.Add(menuItem1);
            menuButton.DropDownItems.Add(menuItem2);
            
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
