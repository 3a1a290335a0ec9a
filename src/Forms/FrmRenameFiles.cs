/*
 * Lists files for batch renaming and checks online for an upgrade in the background. The form
 * keeps one row per file in a DataTable whose KeyId column holds the lower-cased path.
 * addToListView fills that table, skipping blanks, duplicates and hidden files, then sizes the
 * virtual list view to the row count. buildListViewItem turns a row into the displayed item with
 * its icon, trimmed name and coloured state. The upgrade check runs on its own thread and hands
 * each dialog back to the UI thread through Invoke, which blocks the worker until the dialog
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Spirit.Model;
using Spirit.Upgrade;
using Spirit.Utils.Common;

namespace Spirit.Forms {
    // 重命名文件
    public class FrmRenameFiles : FrmRename {
        // 图像提供者
        private IconImageProvider _imageProvider;

        // 实例
        private static FrmRenameFiles _instance;
        /// <summary>
        /// Holds whichever FrmRenameFiles was constructed last; it stays null until one is created.
        /// </summary>
        public static FrmRenameFiles Instance { get { return _instance; } }

        // 构造
        public FrmRenameFiles() : base(RenameType.File) {
            // 赋值
            _instance = this;
        }

        // 检测更新（在线程中直接运行，不使用 task）
        protected override void upgradeChecking() {
            // 创建检测更新线程
            _thread_update_check = new Thread(new ThreadStart(upgradeCheckingThreadStart));
            // 运行
            _thread_update_check.Start();
        }

        // 线程起始
        private void upgradeCheckingThreadStart() {
            // Waits three seconds before asking for upgrade info; aborting the thread, during the
            // wait or later, ends it without an error.
            try {
                // 线程等待（Thread.Sleep() 等待毫秒）
                Thread.Sleep(3000); // 3 秒

                // 获取升级信息
                UpgradeInfo upgradeInfo = Checking.Get();
                // No dialog appears unless info came back, the check succeeded and an upgrade is
                // offered; each failing test returns quietly.
                if (upgradeInfo == null) {
                    return;
                }

                // 检测成功否
                if (!upgradeInfo.Success) {
                    return;
                }

                // 检测是否更新（UpgradeInfo）
                if (!upgradeInfo.Upgrade) {
                    return;
                }

                // 通知
                if (upgradeInfo.Force) {
                    // 强制更新
                    Invoke(new MethodInvoker(delegate () {
                        // 设置提示文本（UpgradeInfo.Prompt）
                        MessageBox.Show(upgradeInfo.Prompt, "更新提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // 打开链接（UpgradeInfo.Url）
                        try { General.ShellOpen(upgradeInfo.Url); Process.GetCurrentProcess().Kill(); } catch { }
                    }));
                }
                else {
                    // 非强制
                    Invoke(new MethodInvoker(delegate () {
                        // 设置提示文本（UpgradeInfo.Prompt）
                        if (MessageBox.Show(upgradeInfo.Prompt, "更新提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) {
                            // On Yes the link is opened and the program keeps running. In the
                            // forced branch above, the process is killed right after ShellOpen
                            // returns, and an exception from ShellOpen skips the kill.
                            try { General.ShellOpen(upgradeInfo.Url); } catch { }
                        }
                    }));
                }
            }
            catch (ThreadAbortException) { }
        }

        // 设置列表图标图像
        protected override void setListViewSmallImageList() {
            // File icons come from an IconImageProvider built on the list view's small image list,
            // and buildListViewItem asks it for an index per path.
            _imageProvider = new IconImageProvider(this.listView.SmallImageList);
        }

        // 创建数据表
        protected override void createDataTable() {
            // 创建
            _dataTable = new DataTable();
            // 数据表名
            _dataTable.TableName = "RenameData";
            // 表结构
            {
                // KeyId is the lower-cased path and serves as the duplicate key in addToListView;
                // ColumnState starts empty and is compared with Rename_Success to pick the colour.
                _dataTable.Columns.Add("KeyId", typeof(string));
                _dataTable.Columns.Add("ColumnPathFile", typeof(string));
                _dataTable.Columns.Add("ColumnFileName", typeof(string));
                _dataTable.Columns.Add("ColumnFileNameTrim", typeof(string));
                _dataTable.Columns.Add("ColumnState", typeof(string));
            }
        }

        // 获取工具按钮名称
        protected override List<string> getToolButtonNames() {
            // 创建工具结果
            List<string> toolButtonNames = new List<string>();

            // XML 文件路径
            string file = Path.Combine(Application.StartupPath, "RenameFileToolButtons.xml");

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

        // 添加文件到列表
        protected override void addToListView(string[] pathArr, bool autoClear = false) {
            // 清空
            if (autoClear) {
                // 清空
                _dataTable.Clear();
            }

            // 存在数组
            List<string> existArr = new List<string>();
            // 遍历数据表
            foreach (DataRow dataRow in _dataTable.Rows) {
                // Gathers the keys already in the table, so new paths are checked against earlier
                // calls as well as against this one.
                string pathFile = (string)dataRow["KeyId"];
                // 添加项
                existArr.Add(pathFile);
            }

            // 遍历数组
            foreach (string item in pathArr) {
                // 项判断
                bool bContinue = item.Trim() == "" || existArr.Contains(item.ToLower());
                // Blank entries and paths whose lower-cased form is already listed are skipped;
                // the item is not trimmed, so " C:\a.txt" and "c:\a.txt" count as different keys.
                if (bContinue) {
                    // 继续
                    continue;
                }

                // 处理隐藏显示
                {
                    // 绝对路径
                    FileInfo fileInfo = new FileInfo(item);
                    // 不显示
                    bool bNotShow = (fileInfo.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden;
                    // Files with the Hidden attribute are dropped silently and do not count toward
                    // the status text.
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
                    // Example: C:\Docs\Report.TXT is stored with KeyId c:\docs\report.txt, the
                    // path as given, the name Report.TXT and the trimmed name from General.Trim.
                    // Its key then joins existArr, so a later c:\DOCS\report.txt in the same call
                    // is skipped.
                    dataRow["KeyId"] = item.ToLower();
                    dataRow["ColumnPathFile"] = item;
                    dataRow["ColumnFileName"] = fileName;
                    dataRow["ColumnFileNameTrim"] = General.Trim(fileName);
                    dataRow["ColumnState"] = "";
                }
                // 添加项
                existArr.Add(item.ToLower());
                // 插入数据行
                _dataTable.Rows.Add(dataRow);
            }

            // 虚拟列表大小
            this.listView.VirtualListSize = _dataTable.Rows.Count;
            // 刷新列表
            this.listView.Invalidate();
            // 设置状态文本
            labelStatus.Text = _dataTable.Rows.Count + " 文件";
        }

        // 构建列表视图项
        protected override ListViewItem buildListViewItem(DataRow dataRow) {
            // 列表项
            ListViewItem listViewItem = new ListViewItem((string)dataRow["ColumnFileName"]) {
                ImageIndex = _imageProvider.GetIconImageIndex((string)dataRow["ColumnPathFile"]),
                UseItemStyleForSubItems = false,
                SubItems = { (string)dataRow["ColumnFileNameTrim"] }
            };
            // 状态
            string state = (string)dataRow["ColumnState"];
            // 设置标签
            listViewItem.Tag = dataRow;
            // The state becomes sub-item 2, after the name (0) and the trimmed name (1), which is
            // the index the colour line uses.
            listViewItem.SubItems.Add(state);
            // 设置颜色
            {
                // Only the exact Rename_Success text shows blue; every other state, including the
                // empty one, is red.
                listViewItem.SubItems[2].ForeColor = state == FrmRename.Rename_Success ? Color.Blue : Color.Red;
            }
            // The item's Tag carries the DataRow it was built from.
            return listViewItem;
        }
    }
}
