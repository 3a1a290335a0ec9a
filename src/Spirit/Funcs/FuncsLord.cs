/*
 * Serves as the base for each toolbar and menu function. Subclasses set display properties in
 * their constructors and implement Execute, while this class turns those properties into a menu
 * item or toolbar button and wraps Execute in Run. Each generated item carries the function object
 * in its Tag, so whoever handles the click can recover it and call Run. Run passes the rename
 * table by reference so Execute may replace it, then refreshes and focuses the list.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Spirit.Funcs
{
    public abstract class FuncsLord
    {
        /// <summary>
        /// 抽象方法、给予子类重载
        /// </summary>
        /// <param name="listView"></param>
        /// <param name="labelStatus"></param>
        /// <param name="dataTable"></param>
        protected abstract void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable);

        public FuncsLord()
        {
            ButtonText = String.Empty;
            MenuItemText = String.Empty;
            ImageKey = String.Empty;
            // Base constructors run first, so a subclass that wants no suffix must reset Suffix in
            // its own constructor, as the case-conversion Lord does.
            Suffix = MessageConst.FuncsLord.DialogMenuSuffix;
            // SelectedRequired and IsTool stay false unless a subclass sets them.
            DataRequired = true;
        }

        /// <summary>
        /// listView 上面的文件或者文件夹被选中一个或者多个才能使用. 默认为 False
        /// </summary>
        public bool SelectedRequired
        {
            get;
            set;
        }

        /// <summary>
        /// 工具条的按钮文本。
        /// </summary>
        public string ButtonText
        {
            get;
            set;
        }

        /// <summary>
        /// 菜单的按钮文本。
        /// </summary>
        public string MenuItemText
        {
            get;
            set;
        }

        /// <summary>
        /// 显示的图标
        /// </summary>
        public string ImageKey
        {
            get;
            set;
        }

        /// <summary>
        /// 菜单快捷键
        /// </summary>
        public string ShortCut
        {
            get;
            set;
        }

        /// <summary>
        /// 菜单是否可以加到工具条
        /// </summary>
        public bool IsTool
        {
            get;
            set;
        }

        /// <summary>
        /// 菜单后缀名
        /// </summary>
        public string Suffix
        {
            get;
            set;
        }

        /// <summary>
        /// 是否需要Rename后的数据
        /// </summary>
        public bool DataRequired
        {
            get;
            set;
        }

        /// <summary>
        /// Rename 类型
        /// </summary>
        public RenameModel RenameModel { get; set; }

        /// <summary>
        /// 获得菜单
        /// </summary>
        /// <returns></returns>
        virtual public ToolStripItem GetMenuItem()
        {
            // A null or empty MenuItemText yields a separator instead of a clickable item, so a
            // function object can stand for a menu divider.
            if (String.IsNullOrEmpty(this.MenuItemText))
            {
                return new ToolStripSeparator();
            }

            ToolStripMenuItem item = new ToolStripMenuItem() { Tag = this };

            string text = this.MenuItemText ?? "";
            if (!string.IsNullOrEmpty(this.ShortCut))
            {
                // For example, text "Case" with shortcut "Ctrl+U" becomes "Case    (Ctrl+U)", and
                // Suffix, if non-empty, is appended after that.
                text = text + "    (" + this.ShortCut + ")";
            }

            if (!string.IsNullOrEmpty(this.Suffix))
            {
                text += this.Suffix;
            }
            item.Text = text;

            // Menu items and toolbar buttons use different ImagesFactory lookups for the same
            // ImageKey.
            item.Image = Images.ImagesFactory.GetMenuItemImage(this.ImageKey);

            return item;
        }

        /// <summary>
        /// 当一个文件菜单被点击即将下拉的时候进行刷新(如果主菜单为文件的话).
        /// </summary>
        /// <param name="listView"></param>
        /// <param name="labelStatus"></param>
        /// <param name="dataTable"></param>
        virtual public void MenuItemDropDownOpening(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            // 重载
        }

        /// <summary>
        /// 获得工具条按钮
        /// </summary>
        /// <returns></returns>
        virtual public ToolStripItem GetToolButton()
        {
            // The separator rule is the same as in GetMenuItem, but it is keyed on ButtonText.
            if (String.IsNullOrEmpty(this.ButtonText))
            {
                return new ToolStripSeparator();
            }

            ToolStripButton button = new ToolStripButton();
            button.Text = this.ButtonText ?? "";
            // The Tag links the button back to this function object, so the click handler can find
            // what to run.
            button.Tag = this;
            button.TextImageRelation = TextImageRelation.ImageAboveText;
            button.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            button.Image = Images.ImagesFactory.GetImage(this.ImageKey);
            return button;
        }

        /// <summary>
        /// 运行函数
        /// </summary>
        /// <param name="listView">显示的文件列表</param>
        /// <param name="labelStatus">状态栏右侧的标签</param>
        /// <param name="dataTable">文件列的重命名前与重命名后的对照列表字典集合</param>
        public void Run(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            // Execute may assign a new table to dataTable, and that table flows back to Run's
            // caller through the ref parameter.
            this.Execute(listView, labelStatus, ref dataTable);

            // The refresh and focus happen even when Execute returned early, such as on an empty
            // list or a cancelled dialog.
            listView.Refresh();
            listView.Invalidate(true);
            listView.Focus();
        }
    }
}
