/*
 * Lists folders for batch renaming, following the same flow as the file form. addToListView fills
 * a DataTable keyed by the trimmed, lower-cased path, skipping blanks, duplicates and hidden
 * folders, then sizes the virtual list view to the row count. buildListViewItem renders a row with
 * a single folder icon and a coloured state. Each row also records the folder's path depth.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using Spirit.Images;
using Spirit.Model;
using Spirit.Utils.Common;

namespace Spirit.Forms {
    // 重命名文件夹
    public class FrmRenameFolders : FrmRename {
        // 实例
        private static FrmRenameFolders _instance;
        /// <summary>
        /// Points at the most recently constructed FrmRenameFolders, and is null before any exists.
        /// </summary>
        public static FrmRenameFolders Instance { get { return _instance; } }

        // 构造
        public FrmRenameFolders() : base(RenameType.Folder) {
            // 赋值
            _instance = this;
        }

        // 创建数据表
        protected override void createDataTable() {
            // 创建
            _dataTable = new DataTable();
            // 数据表名
            _dataTable.TableName = "RenameFolder";
            // 表结构
            {
                // These are the same columns as the file table plus integer depth columns;
                // addToListView fills ColumnFolderPathDepth from General.GetPathDepth.
                _dataTable.Columns.Add("KeyId", typeof(string));
                _dataTable.Columns.Add("ColumnPathFile", typeof(string));
                _dataTable.Columns.Add("ColumnFileName", typeof(string));
                _dataTable.Columns.Add("ColumnFileNameTrim", typeof(string));
                _dataTable.Columns.Add("ColumnState", typeof(string));
                _dataTable.Columns.Add("ColumnFolderPathDepth", typeof(int));
                _dataTable.Columns.Add("ColumnPathDepth", typeof(int));
            }
        }

        // 获取工具按钮名称
        protected override List<string> getToolButtonNames() {
            // 创建工具结果
            List<string> toolButtonNames = new List<string>();

            // XML 文件路径
            string file = Path.Combine(Application.StartupPath, "RenameFolderToolButtons.xml");

            // 文件存在
            if (File.Exists(file)) {
                // 创建 XML 文档
                XmlDocument document = new XmlDocument();
                // 加载 XML 文档
                document.Load(file);

                // 遍历
                foreach (XmlNode node in document.SelectNodes("root/name")) {
                    // 名称
                    string name = node.InnerText.Trim();
                    // 处理
                    toolButtonNames.Add(name);
                }
            }

            // 返回工具按钮名称结果
            return toolButtonNames;
        }

        // 设置列表图标图像
        protected override void setListViewSmallImageList() {
            // 添加文件夹图像
            listView.SmallImageList.Images.Add(ImagesFactory.GetImage("16_Folder"));
        }

        // 添加文件夹到列表
        protected override void addToListView(string[] pathArr, bool autoClear = false) {
            // 清空
            if (autoClear) {
                // 清空
                _dataTable.Clear();
            }

            // 存在列表
            List<string> existArr = new List<string>();
            // 遍历数据表
            foreach (DataRow dataRow in _dataTable.Rows) {
                // Keys from earlier calls seed existArr, so the same folder is not added twice
                // across calls.
                string pathFile = (string)dataRow["KeyId"];
                // 添加项
                existArr.Add(pathFile);
            }

            // 遍历数组
            foreach (string item in pathArr) {
                // 项判断
                bool bContinue = item.Trim() == "" || existArr.Contains(item.Trim().ToLower());
                // Unlike the file form, the path is trimmed before lower-casing, so " C:\Data "
                // and "c:\data" share one key; blank entries are skipped too.
                if (bContinue) {
                    // 继续
                    continue;
                }

                // 处理隐藏
                {
                    // 绝对路径
                    DirectoryInfo directoryInfo = new DirectoryInfo(item);
                    // 不显示
                    bool bNotShow = (directoryInfo.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden;
                    // Folders carrying the Hidden attribute are dropped and not counted.
                    if (bNotShow) {
                        // 跳出
                        continue;
                    }
                }

                // 文件名
                string fileName = Path.GetFileName(item);
                // 创建数据行
                DataRow dataRow = _dataTable.NewRow();
                // 赋值
                {
                    // The key and the stored path use the trimmed item, while the name and depth
                    // use it untrimmed; for C:\Work\Old the key is c:\work\old and the name is
                    // Old.
                    dataRow["KeyId"] = item.Trim().ToLower();
                    dataRow["ColumnPathFile"] = item.Trim();
                    dataRow["ColumnFileName"] = fileName;
                    dataRow["ColumnFileNameTrim"] = General.Trim(fileName);
                    dataRow["ColumnState"] = "";
                    dataRow["ColumnFolderPathDepth"] = General.GetPathDepth(item);
                }
                // 插入数据行
                _dataTable.Rows.Add(dataRow);
                // 添加项
                existArr.Add(item.Trim().ToLower());
            }

            // 虚拟列表大小
            this.listView.VirtualListSize = _dataTable.Rows.Count;
            // 刷新列表
            this.listView.Invalidate();
            // 设置状态文本
            labelStatus.Text = _dataTable.Rows.Count + " 文件夹";
        }

        // 构建 ListViewItem
        protected override ListViewItem buildListViewItem(DataRow dataRow) {
            // 列表项
            ListViewItem listViewItem = new ListViewItem((string)dataRow["ColumnFileName"]) {
                UseItemStyleForSubItems = false,
                SubItems = { (string)dataRow["ColumnFileNameTrim"] }
            };
            // 状态
            string state = (string)dataRow["ColumnState"];
            // The state goes to sub-item 2, after the name and the trimmed name, matching the
            // index coloured below.
            listViewItem.SubItems.Add(state);
            // 设置颜色
            {
                // Blue appears only for the exact Rename_Success text, and red for anything else,
                // empty included.
                listViewItem.SubItems[2].ForeColor = state == FrmRename.Rename_Success ? Color.Blue : Color.Red;
            }
            // 设置标签
            listViewItem.Tag = dataRow;
            // 图像索引
            listViewItem.ImageIndex = 0;
            // Every folder uses image 0, so the folder image added in setListViewSmallImageList is
            // expected at that index; the Tag holds the DataRow the item was built from.
            return listViewItem;
        }
    }
}
