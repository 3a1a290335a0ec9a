using Spirit.Images;
using Spirit.Utils.Common;
using System;
using System.Data;
using System.Windows.Forms;

namespace Spirit.Funcs.CharactersQuickExchange
{
    /// <summary>
    /// 快速交换字符：名称中相邻的两类字符（汉字、数字、字母）前后互换
    /// </summary>
    public class Lord : FuncsLord
    {
        /// <summary>
        /// Both fields are set only by MenuItemDropDownOpening or Execute. The exchange items read
        /// them, so they must be set before any item is clicked.
        /// </summary>
        private ListView currentListView;

        private DataTable currentDataTable;

        public Lord()
        {
            string s = "快速交换字符";
            this.ButtonText = s;
            this.MenuItemText = s;
            this.ImageKey = s;
            this.ShortCut = "Ctrl+E";
            this.IsTool = true;
            this.RenameModel = RenameModel.Both;
            this.Suffix = string.Empty;
        }

        public override ToolStripItem GetMenuItem()
        {
            if (string.IsNullOrEmpty(this.MenuItemText))
            {
                return new ToolStripSeparator();
            }
            ToolStripMenuItem item = new ToolStripMenuItem { Tag = this, Text = this.MenuItemText, Image = ImagesFactory.GetImage(this.ImageKey) };
            addItems(item);
            return item;
        }

        public override ToolStripItem GetToolButton()
        {
            if (string.IsNullOrEmpty(this.ButtonText))
            {
                return new ToolStripSeparator();
            }
            ToolStripDropDownButton button = new ToolStripDropDownButton { Tag = this, Text = this.ButtonText, Image = ImagesFactory.GetImage(this.ImageKey) };
            button.TextImageRelation = TextImageRelation.ImageAboveText;
            addItems(button);
            return button;
        }

        private void addItems(ToolStripDropDownItem top)
        {
            string[] texts = { "汉字数字 → 数字汉字", "数字汉字 → 汉字数字", "汉字字母 → 字母汉字", "字母汉字 → 汉字字母", "数字字母 → 字母数字", "字母数字 → 数字字母" };
            ExchangeType[] types = { ExchangeType.ChineseAndNum, ExchangeType.NumAndChinese, ExchangeType.ChineseAndLetter, ExchangeType.LetterAndChinese, ExchangeType.NumAndLeter, ExchangeType.LeterAndNum };
            // texts and types are paired by index. Both arrays must keep the same length and
            // order, or an item applies the wrong exchange.
            for (int i = 0; i < texts.Length; i++)
            {
                // Copy to a local so each lambda captures its own value. The loop's i is shared,
                // so reading types[i] at click time would use its final value.
                ExchangeType type = types[i];
                ToolStripMenuItem item = new ToolStripMenuItem(texts[i]);
                item.Click += (s, e) => change(type);
                top.DropDownItems.Add(item);
            }
        }

        private void change(ExchangeType type)
        {
            Exchange.Change(this.currentDataTable, type);
            this.currentListView.Refresh();
            this.currentListView.Invalidate(true);
            this.currentListView.Focus();
        }

        /// <summary>
        /// The sub-item clicks carry no list view or table, so the targets are captured here when
        /// the drop-down opens.
        /// </summary>
        public override void MenuItemDropDownOpening(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            this.currentListView = listView;
            this.currentDataTable = dataTable;
        }

        /// <summary>
        /// Execute only records the targets. The exchange itself runs from the sub-item clicks.
        /// </summary>
        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            this.currentListView = listView;
            this.currentDataTable = dataTable;
        }
    }
}
