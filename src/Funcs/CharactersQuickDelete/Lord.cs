/*
 * Offers one-click regex deletions on the name column of the rename table, both from a menu item
 * and from a toolbar drop-down. GetMenuItem turns each space-separated entry string into a group
 * item with clickable sub-items, each tagged with the full entry, and GetToolButton reuses that
 * tree. MenuItemDropDownOpening or Execute must run before a click, because DoRegex works on the
 * list view and table they store in fields. regexDeleteCharacters maps the tagged string to a
 * pattern and rewrites every row in place.
 */
namespace Spirit.Funcs.CharactersQuickDelete
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.IO;
	using System.Text.RegularExpressions;
	using System.Windows.Forms;

	using Spirit.Utils.Common;

    /// <summary>
    ///  字符快捷删除
    /// </summary>
    public class Lord : FuncsLord
    {
        /// <summary>
        /// Set by MenuItemDropDownOpening or Execute and read by DoRegex; both stay null until one
        /// of those has run.
        /// </summary>
        private DataTable dataTable;
        private ListView listView;

        public Lord()
        {
            ButtonText = MenuItemText = ImageKey = "快速删除";
            ShortCut = "Control + D";
            // 作为工具栏使用
            IsTool = true;
            RenameModel = RenameModel.Both;
            this.Suffix = string.Empty;
        }

        public override ToolStripItem GetMenuItem()
        {
            if (string.IsNullOrEmpty(MenuItemText))
                return new ToolStripSeparator();

            var top = new ToolStripMenuItem();
            top.Tag = this;
            top.Text = MenuItemText;

            top.Image = Images.ImagesFactory.GetImage(ImageKey);
            var patternNames = new List<string>();
            patternNames.Add(@"空白  空格 删除一个或一个以上的连续空格\s+");
            patternNames.Add(@"数字  删除数字（半角0-9）0[9]+");
            patternNames.Add(@"全角数字  全角字符 删除全角数字（0-9）０[９]+");
            patternNames.Add(@"英文  字母 删除英文字母（a-zA-Z）a[zA-Z]+");
            patternNames.Add(@"汉字  删除汉字一[龥]+");
            foreach (var pattern in patternNames)
            {
                // RemoveEmptyEntries drops the gaps left by double spaces. The digits entry splits
                // into "数字" and "删除数字（半角0-9）0[9]+", giving a group with one sub-item. The
                // whitespace entry yields "空白" with two sub-items, "空格" and the description.
                var patternArr = pattern.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                var first = new ToolStripMenuItem();
                first.Text = patternArr[0];
                for (int i = 1; i < patternArr.Length; i++)
                {
                    var last = new ToolStripMenuItem();
                    last.Text = patternArr[i];
                    // All sub-items of one entry share the full entry string as Tag, and that
                    // string is the exact key matched by the switch in regexDeleteCharacters. They
                    // therefore all run the same deletion, and changing an entry's text needs the
                    // same change in its case label.
                    last.Tag = pattern;
                    last.Click += DoRegex;
                    first.DropDownItems.Add(last);
                }

                top.DropDownItems.Add(first);
            }

            return top;
        }

        /// <summary>
        /// 工具栏按钮：下拉出与菜单相同的子项
        /// </summary>
        public override ToolStripItem GetToolButton()
        {
            if (string.IsNullOrEmpty(ButtonText))
                return new ToolStripSeparator();

            var button = new ToolStripDropDownButton(ButtonText, Images.ImagesFactory.GetImage(ImageKey)) { Tag = this };
            button.TextImageRelation = TextImageRelation.ImageAboveText;
            // A fresh menu tree is built here, so the button never takes items away from the main
            // menu's own tree.
            var menuItem = (ToolStripMenuItem)GetMenuItem();
            var items = new ToolStripItem[menuItem.DropDownItems.Count];
            // A ToolStripItem belongs to one owner at a time, so adding it to the button removes
            // it from menuItem; copying into an array first keeps the set being moved fixed.
            menuItem.DropDownItems.CopyTo(items, 0);
            button.DropDownItems.AddRange(items);
            return button;
        }

        private void DoRegex(object sender, EventArgs e)
        {
            var toolStripMenuItem = sender as ToolStripMenuItem;
            // Rows of the stored table are edited in place, then the list view is repainted and
            // given focus.
            regexDeleteCharacters((string)toolStripMenuItem.Tag, ref dataTable);
            this.listView.Refresh();
            this.listView.Invalidate(true);
            this.listView.Focus();
        }

        public override void MenuItemDropDownOpening(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            this.listView = listView;
            this.dataTable = dataTable;
        }

        /// <summary>
        /// Clicking the item itself only stores the view and table; the deletion runs when a
        /// sub-item is clicked.
        /// </summary>
        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            this.listView = listView;
            this.dataTable = dataTable;
        }

        public static void regexDeleteCharacters(string patternName, ref DataTable dataTable)
        {
            var pattern = "";
            var replacement = "";
            // replacement stays empty except in the fixed-text case, so each match is removed
            // outright. An unknown name leaves pattern empty, which matches the empty string at
            // every position; replacing those with nothing leaves the text as it was.
            switch (patternName)
            {
                case @"空白  空格 删除一个或一个以上的连续空格\s+":
                    pattern = @"\s+";//_空白  空格 删除一个或一个以上的连续空格_
                    break;
                case @"数字  删除数字（半角0-9）0[9]+":
                    pattern = @"[0-9]+";//_数字  删除数字（半角0-9）_
                    break;
                case @"全角数字  全角字符 删除全角数字（0-9）０[９]+":
                    // Full-width digits are separate characters from ASCII 0-9, so this range and
                    // the half-width one never overlap.
                    pattern = @"[０-９]+";//_全角数字  全角字符 删除全角数字（0-9）_
                    break;
                case @"英文  字母 删除英文字母（a-zA-Z）a[zA-Z]+":
                    pattern = @"[a-zA-Z]+";//_英文  字母 删除英文字母（a-zA-Z）_
                    break;
                case @"汉字  删除汉字一[龥]+":
                    pattern = @"[\u4e00-\u9fa5]+";//_汉字  删除汉字_
                    break;
                case @"匹配并替换为指定内容":
                    pattern = @"(.+)";//_匹配并替换为指定内容_
                    replacement = @"数字替换123456";//_匹配并替换为指定内容_
                    break;
                case @"左括号':'":
                    pattern = @"(.+?)[:：]";
                    break;//_抛弃左括号':'_
                case @"右括号':'":
                    pattern = @"[:：](.+)";
                    break;//_抛弃右括号':'_
                case @"左括号'-'":
                    pattern = @"^(.+?)-";
                    break;//_抛弃左括号'-'_
                case @"右括号'-'":
                    pattern = @"-(.+)";
                    break;//_抛弃右括号'-'_
                case @"环绕(...)提取_左匹配(":
                    pattern = @"^[^(]+?\((.+)";
                    break;
                case @"环绕(...)提取_右匹配(":
                    pattern = @"\((.*)\)";
                    break;
                case @"环绕<...>提取_左匹配":
                    pattern = @"^[^<]+?\<(.+)";//_环绕<...>提取_左匹配_
                    break;
                case @"环绕<...>提取_右匹配":
                    pattern = @"\<(.*)\>";//_环绕<...>提取_右匹配_
                    break;
                case @"环绕[...]提取_左匹配":
                    pattern = @"^[^[]+?\[(.+)";
                    break;
                case @"环绕[...]提取_右匹配":
                    pattern = @"\[(.*)\]";
                    break;
                case @"环绕{...}提取_左匹配":
                    pattern = @"^[^{]+?\{(.+)";
                    break;
                case @"环绕{...}提取_右匹配":
                    pattern = @"\{(.*)\}";
                    break;
                case @"环绕【...】提取_左匹配":
                    pattern = @"^[^【]+?【(.+)";
                    break;
                case @"环绕【...】提取_右匹配":
                    pattern = @"【(.*)】";
                    break;
                case @"环绕（...）提取_左匹配":
                    pattern = @"^[^（]+?（(.+)";
                    break;
                case @"环绕（...）提取_右匹配":
                    pattern = @"（(.*)）";
                    break;
                case @"环绕《...》提取_左匹配":
                    pattern = @"^[^《]+?《(.+)";
                    break;
                case @"环绕《...》提取_右匹配":
                    pattern = @"《(.*)》";
                    break;
                default:
                    break;
            }

            // 获取列名称，Name | NewFileName
            var columnName = General.GetColumnName(dataTable);
            // For files the extension is split off first so a pattern cannot delete from it. With
            // the digits pattern, "song 03.mp3" becomes the base "song " plus ".mp3", so the 3 in
            // mp3 survives. Directory names are processed whole.
            if (RenameHelper.GetRenameType(dataTable) == Spirit.Model.RenameType.File)
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    var fileName = (string)row[columnName];

                    var fileNameWithoutExt = Path.GetFileNameWithoutExtension(fileName);
                    var ext = Path.GetExtension(fileName);
                    fileNameWithoutExt = Regex.Replace(fileNameWithoutExt, pattern, replacement);
                    row[columnName] = General.Trim(fileNameWithoutExt + ext);
                }
            }
            else
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    var dir = (string)row[columnName];
                    dir = Regex.Replace(dir, pattern, replacement);
                    row[columnName] = General.Trim(dir);
                }
            }

        }
    }
}
