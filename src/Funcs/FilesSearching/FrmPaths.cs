/*
 * Keeps a persisted list of folders, each flagged for whether its subdirectories are included, and
 * shows it in a three-column ListView. On load, Main_Load reads the saved paths from CfgsHelper
 * and feeds each one through AddTreePath. The list rows are then the working copy: every add,
 * drop, flag change, delete, clear and import edits the rows and then calls SaveCfgsMain.
 * SaveCfgsMain rewrites the config's Paths from the rows. A trailing "\A" on a stored path is the
 * marker for "include subdirectories"; AddTreePath strips it and SaveCfgsMain adds it back.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

using Spirit.Utils.Common;

namespace Spirit.Funcs.FilesSearching
{
    /// <summary>
    /// 所有路径列表窗口
    /// </summary>
    public class FrmPaths : Form
    {
        #region 变量
        
        // 这个变量记录着一个对象用来排序ListView
        private ListViewColumnSorter lvwColumnSorter;
        
        /// <summary>
        /// Owns the designer-created image list and context menu, so Dispose can release them
        /// together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbDisableSub;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Each row holds the folder path as its Text, then a sub-item named "State" with 是/否 for
        /// subdirectories, then a sub-item named "IsExists" with the existence text.
        /// </summary>
        private System.Windows.Forms.ListView lvwMain;
        private System.Windows.Forms.ToolStripButton tsbImport;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbEnableSub;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbDelPath;
        private System.Windows.Forms.ToolStripButton tsbAddPath;
        /// <summary>
        /// Shows the row count as "N 行"; both AddTreePath and SaveCfgsMain refresh it after
        /// changing rows.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel lblCounts;
        private System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.ToolStripButton tsbExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbHelp;
        private System.Windows.Forms.ContextMenuStrip CMS_Main;
        /// <summary>
        /// Context-menu item that opens the first selected folder in Explorer; CMS_Main_Opening
        /// enables it only while rows are selected.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem 打开此路径;
        
        #endregion
        
        #region 构造函数
        
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmPaths()
        {
            // Column headers, sorting, drag-and-drop and the sorter object are set up later by
            // InitCols from Main_Load, not here.
            InitializeComponent();
        }
        
        #endregion
        
        #region 私有函数
        
        /// <summary>
        /// 初始化列表头信息
        /// </summary>
        private void InitCols()
        {
            // 允许整行选取和不显示选择
            this.lvwMain.FullRowSelect = true;
            // Keeps the selection visible after focus moves to the toolbar, so the toolbar actions
            // can be seen to apply to the highlighted rows.
            this.lvwMain.HideSelection = false;
            this.lvwMain.View = View.Details;
            // 清除所有节点信息
            this.lvwMain.Columns.Clear();
            // 这里增加数据列
            this.lvwMain.Columns.Add(new System.Windows.Forms.ColumnHeader { Name = "Path", Text = "路径", Width = 400 });
            // The header names "IncSub" and "State" only label columns; rows are read by their
            // sub-item names, which AddTreePath sets to "State" and "IsExists".
            this.lvwMain.Columns.Add(new System.Windows.Forms.ColumnHeader { Name = "IncSub", Text = "子目录", Width = 75, TextAlign = HorizontalAlignment.Center });
            this.lvwMain.Columns.Add(new System.Windows.Forms.ColumnHeader { Name = "State", Text = "状态", Width = 75, TextAlign = HorizontalAlignment.Center });
            // 绑定事件
            this.lvwMain.ColumnClick += new ColumnClickEventHandler(this.LvwMain_Col_Clicked);
            // 绑定拖放控件
            this.lvwMain.AllowDrop = true;
            // Runs only once from Main_Load; each further call would attach these handlers a
            // second time and create a new sorter.
            this.lvwMain.DragEnter += new DragEventHandler(this.LvwMain_DragEnter);
            this.lvwMain.DragDrop += new DragEventHandler(this.LvwMain_DragDrop);
            this.lvwColumnSorter = new ListViewColumnSorter();
        }
        
        /// <summary>
        /// 排序节点
        /// </summary>
        private void LvwMain_Col_Clicked(object sender, ColumnClickEventArgs e)
        {
            // With no rows there is nothing to sort, and the sorter stays detached from the list.
            if (this.lvwMain.Items.Count > 0) 
            {
                // 设置ListViewItemSorter属性给ListViewColumnSorter
                // 对象执行实际的排序。
                this.lvwMain.ListViewItemSorter = this.lvwColumnSorter;
                // 判断刚刚点击的列是否是同一列，如果是则重新设置排序
                if (e.Column == this.lvwColumnSorter.SortColumn)
                {
                    // Clicking the current sort column again flips the direction. For example,
                    // clicking column 0 twice sorts it ascending and then descending.
                    if (this.lvwColumnSorter.Order == SortOrder.Ascending)
                    {
                        this.lvwColumnSorter.Order = SortOrder.Descending;
                    }
                    else
                    {
                        this.lvwColumnSorter.Order = SortOrder.Ascending;
                    }
                }
                else
                {
                    // 不同的列则按升序排序
                    this.lvwColumnSorter.SortColumn = e.Column;
                    // A column other than the current SortColumn always starts ascending.
                    this.lvwColumnSorter.Order = SortOrder.Ascending;
                }
                // 对列表进行自定义的排序
                this.lvwMain.Sort();
            }
        }
        
        /// <summary>
        /// 拖入数据
        /// </summary>
        private void LvwMain_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // Only directories are taken from the dropped entries; plain files fail the
                // attribute test below and are ignored.
                foreach (string file in (string[])e.Data.GetData(DataFormats.FileDrop, false))
                {
                    FileInfo fi = new FileInfo(file);
                    // FileInfo reports attributes for a directory path as well, so the Directory
                    // bit separates dropped folders from files.
                    if ((fi.Attributes & System.IO.FileAttributes.Directory) != 0)
                    {
                        bool isRepeat = false;
                        foreach (ListViewItem lvi in this.lvwMain.Items)
                        {
                            // Case-insensitive match against row paths, so "D:\Docs" and "d:\docs"
                            // count as the same folder.
                            if (lvi.Text.ToLower() == file.ToLower())
                            {
                                isRepeat = true;
                                break;
                            }
                        }
                        if (!isRepeat)
                        {
                            // Dropped folders are added with subdirectories enabled, and the
                            // config is saved once per folder added.
                            this.AddTreePath(new string[] {(file + "\\A")});
                            // 保存配置
                            this.SaveCfgsMain();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // One failing entry stops the rest of the dropped list, because the loop sits
                // inside this try.
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                // The cursor is reset even if the drop fails.
                this.Cursor = Cursors.Default;
            }
        }
        
        /// <summary>
        /// 拖入文件
        /// </summary>
        private void LvwMain_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // A Copy effect here is what lets the drop proceed; without it, LvwMain_DragDrop
                // is not raised.
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }
        
        /// <summary>
        /// 通过文件树添加信息
        /// </summary>
        private void AddTreePath(string[] paths)
        {
            foreach (string path in paths)
            {
                // Blank or whitespace-only lines, such as empty lines in an imported file, produce
                // no row.
                if (path.Trim() == "")
                {
                    continue;
                }
                string folder = path;
                string subDirs = "否";
                // Marker check: "D:\Work\A" becomes folder "D:\Work" with 是, while "D:\Work" keeps
                // 否. The test is case-sensitive, so a lowercase "\a" is kept as part of the path.
                if (path.EndsWith("\\A"))
                {
                    subDirs = "是";
                    folder = path.Substring(0, path.Length - 2).Trim();
                }
                try
                {
                    DirectoryInfo df = new DirectoryInfo(folder);
                    // Hidden folders that exist are left out of the list, and so they drop out of
                    // the config at the next save. Missing folders are still listed.
                    if (df.Exists && (df.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
                    {
                        continue;
                    }
                    ListViewItem lvi = new ListViewItem();
                    // Lower-cased copy of the path kept on the row; the duplicate checks in this
                    // file compare Text instead.
                    lvi.Tag = folder.Trim().ToLower();
                    // Without this, the item's ForeColor would override the per-cell red and blue
                    // colours set below.
                    lvi.UseItemStyleForSubItems = false;
                    // 图标
                    lvi.ImageIndex = 0;
                    // 路径
                    lvi.Text = folder;
                    // 是否被遍历子目录
                    ListViewItem.ListViewSubItem subDirsItem = new ListViewItem.ListViewSubItem { Name = "State", Text = subDirs };
                    // Red marks subdirectories off and blue marks them on; EnableSub and
                    // DisableSub keep to the same colours.
                    subDirsItem.ForeColor = (subDirs == "否") ? Color.Red : Color.Blue;
                    lvi.SubItems.Add(subDirsItem);
                    // 是否存在
                    string existsText = (Directory.Exists(folder)) ? "存在" : "不存在";
                    ListViewItem.ListViewSubItem existsItem = new ListViewItem.ListViewSubItem { Name = "IsExists", Text = existsText };
                    // Existence is checked when the row is added and is not refreshed afterwards.
                    existsItem.ForeColor = (Directory.Exists(folder)) ? Color.Blue : Color.Red;
                    lvi.SubItems.Add(existsItem);
                    // 最后添加节点
                    this.lvwMain.Items.Add(lvi);
                }
                catch (Exception ex)
                {
                    // A failure is reported for that line only; the loop carries on with the next
                    // path.
                    System.Windows.Forms.MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            // 提示信息
            this.lblCounts.Text = this.lvwMain.Items.Count.ToString() + " 行";
        }
        
        /// <summary>
        /// 窗口关闭之前
        /// </summary>
        private void Main_Closing(object sender, FormClosingEventArgs e)
        {
            // 保存配置文件
            this.SaveCfgsMain();
            // The close is never cancelled; saving happens on every close.
            return;
        }
        
        /// <summary>
        /// 保存配置
        /// </summary>
        private void SaveCfgsMain()
        {
            // 读取配置
            ConfigInfo Cfg = CfgsHelper.Get(new ConfigInfo(), null);
            // The stored list is replaced completely, so the config ends up matching the rows in
            // their current display order, including any sort.
            Cfg.Paths.Clear();
            foreach (ListViewItem lvi in this.lvwMain.Items)
            {
                string line = lvi.Text;
                // Looks the cell up by its sub-item name "State", which holds the subdirectory
                // flag. A row showing 是 for "D:\Docs" is saved as "D:\Docs\A".
                if (lvi.SubItems["State"].Text == "是")
                {
                    line += "\\A";
                }
                Cfg.Paths.Add(line.Trim());
            }
            // 保存配置
            CfgsHelper.Save(Cfg, null);
            // 提示信息
            this.lblCounts.Text = this.lvwMain.Items.Count.ToString() + " 行";
        }
        
        /// <summary>
        /// 添加路径
        /// </summary>
        private void FileToolStripMenuAddPath_Click(object sender, EventArgs e)
        {
            // 选择路径
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.ShowNewFolderButton = false;
            // Cancelling the dialog leaves the list and config untouched.
            if (fbd.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // 目录存在检测
                string path = fbd.SelectedPath;
                foreach (ListViewItem lvi in this.lvwMain.Items)
                {
                    // The folder from the dialog is compared against the rows ignoring case; a
                    // duplicate is refused and nothing is saved.
                    if (lvi.Text.ToLower() == path.ToLower())
                    {
                        MessageBox.Show("这路径已经存在，不能重复添加！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
                // Like drag-and-drop, folders chosen here start with subdirectories enabled.
                this.AddTreePath(new string[] {(path + "\\A")});
                // 保存配置
                this.SaveCfgsMain();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        
        /// <summary>
        /// 启用子目录
        /// </summary>
        private void FileToolStripMenuEnableSub_Click(object sender, EventArgs e)
        {
            // 选择路径
            if (this.lvwMain.SelectedItems.Count == 0)
            {
                // Toggling the flag needs at least one selected row.
                MessageBox.Show("没有选择任何行！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Walks every row and changes only the selected ones; the other rows keep their
            // current flag.
            for (int i = this.lvwMain.Items.Count - 1; i >= 0; i--)
            {
                ListViewItem lvi = this.lvwMain.Items[i];
                if (!lvi.Selected)
                {
                    continue;
                }
                lvi.SubItems["State"].Text = "是";
                lvi.SubItems["State"].ForeColor = Color.Blue;
            }
            // 保存配置
            this.SaveCfgsMain();
        }
        
        /// <summary>
        /// 禁用子目录
        /// </summary>
        private void FileToolStripMenuDisableSub_Click(object sender, EventArgs e)
        {
            // 选择路径
            if (this.lvwMain.SelectedItems.Count == 0)
            {
                // Same selection rule as enabling.
                MessageBox.Show("没有选择任何行！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            for (int i = this.lvwMain.Items.Count - 1; i >= 0; i--)
            {
                ListViewItem lvi = this.lvwMain.Items[i];
                if (!lvi.Selected)
                {
                    continue;
                }
                // Only the text and colour change; SaveCfgsMain reads the new text, so it then
                // writes the path without "\A".
                lvi.SubItems["State"].Text = "否";
                lvi.SubItems["State"].ForeColor = Color.Red;
            }
            // 保存配置
            this.SaveCfgsMain();
        }
        
        /// <summary>
        /// 删除路径
        /// </summary>
        private void FileToolStripMenuDelPath_Click(object sender, EventArgs e)
        {
            // 选择路径
            if (this.lvwMain.SelectedItems.Count == 0)
            {
                MessageBox.Show("没有选择任何行！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // 询问是否要删除
            if (MessageBox.Show("确认要删除选择项吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                // Anything other than Yes leaves the rows as they are.
                return;
            }
            // Iterating from the end keeps the remaining indexes valid after each RemoveAt. With
            // three rows and rows 1 and 2 selected, index 2 is removed first and index 1 still
            // points at the right row.
            for (int i = this.lvwMain.Items.Count - 1; i >= 0; i--)
            {
                ListViewItem lvi = this.lvwMain.Items[i];
                if (!lvi.Selected)
                {
                    continue;
                }
                this.lvwMain.Items.RemoveAt(i);
            }
            // 保存配置
            this.SaveCfgsMain();
        }
        
        /// <summary>
        /// 清除所有
        /// </summary>
        private void FileToolStripMenuClear_Click(object sender, EventArgs e)
        {
            // 询问是否要删除
            if (MessageBox.Show("确认要清除所有目录吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) 
            {
                // Saving after clearing leaves an empty Paths list in the config.
                this.lvwMain.Items.Clear();
                // 保存配置
                this.SaveCfgsMain();
            }
        }
        
        /// <summary>
        /// 导出列表
        /// </summary>
        private void FileToolStripMenuExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "文本文件|*.txt";
            if (sfd.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // 显式方式保存
            ConfigInfo Cfg = CfgsHelper.Get(new ConfigInfo(), null);
            // Writes the saved config rather than the rows. Every edit saves straight away, so the
            // two match, and the lines keep the "\A" markers that import reads back.
            File.WriteAllLines(sfd.FileName, Cfg.Paths, Encoding.UTF8);
        }
        
        /// <summary>
        /// 导入列表
        /// </summary>
        private void FileToolStripMenuImport_Click(object sender, EventArgs e)
        {
            // Import replaces the current list rather than merging into it.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "文本文件|*.txt";
            if (ofd.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // 显式方式读取
            string[] files = File.ReadAllLines(ofd.FileName, Encoding.UTF8);
            // Rows are cleared before adding, so duplicates inside the file itself are not
            // filtered. An exception from ReadAllLines leaves the list as it was, because the
            // clear comes after the read.
            this.lvwMain.Items.Clear();
            this.AddTreePath(files);
            // 保存配置文件
            this.SaveCfgsMain();
        }
        
        /// <summary>
        /// 键盘事件
        /// </summary>
        private void LvwMain_KeyDown(object sender, KeyEventArgs k)
        {
            // Ctrl+A 组合键
            if (k.KeyCode == Keys.A && k.Control)
            {
                foreach (ListViewItem lvi in this.lvwMain.Items)
                {
                    // Ctrl+A selects every row so the toolbar actions can apply to all of them.
                    lvi.Selected = true;
                }
                return;
            }
        }
        
        /// <summary>
        /// 显示帮助
        /// </summary>
        private void FileToolStripMenuHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // Any failure to open the help page is swallowed, so the window stays usable.
                General.ShellOpen("http://docs.example/wordpress/?p=93");
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// 初始化窗口
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            // 保存配置
            this.FormClosing += new FormClosingEventHandler(this.Main_Closing);
            // 初始化列表头
            this.InitCols();
            // 加载配置文件
            ConfigInfo Cfg = CfgsHelper.Get(new ConfigInfo(), null);
            // Each saved line goes through AddTreePath separately, so a line that throws is
            // reported and skipped without stopping the rest.
            foreach (string str in Cfg.Paths)
            {
                this.AddTreePath(new string[] { str });
            }
        }
        
        /// <summary>
        /// 检测右键动作
        /// </summary>
        private void CMS_Main_Opening(object sender, CancelEventArgs e)
        {
            // 选择路径
            this.打开此路径.Enabled = (this.lvwMain.SelectedItems.Count > 0);
        }
        
        /// <summary>
        /// 打开路径
        /// </summary>
        private void 打开此路径_Click(object sender, EventArgs e)
        {
            // 选择路径
            if (this.lvwMain.SelectedItems.Count == 0)
            {
                // Guard for the case where the item is clicked with no selection; only the first
                // selected row is opened.
                return;
            }
            string path = this.lvwMain.SelectedItems[0].Text;
            // The path is wrapped in quotes so folders with spaces reach Explorer as one argument.
            Process.Start("explorer.exe", " \"" + path + "\"");
        }
        
        /// <summary>
        /// 清理资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container holds the image list and the context menu created in
            // InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #endregion
        
        #region Windows 窗体设计器生成的代码
        
        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPaths));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblCounts = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbAddPath = new System.Windows.Forms.ToolStripButton();
            this.tsbDelPath = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbExport = new System.Windows.Forms.ToolStripButton();
            this.tsbImport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbEnableSub = new System.Windows.Forms.ToolStripButton();
            this.tsbDisableSub = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lvwMain = new System.Windows.Forms.ListView();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.CMS_Main = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.打开此路径 = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.CMS_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.lblCounts });
            this.statusStrip1.Location = new System.Drawing.Point(0, 299);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(655, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lblCounts
            // 
            this.lblCounts.Name = "lblCounts";
            this.lblCounts.Size = new System.Drawing.Size(131, 17);
            this.lblCounts.Text = "0 行";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tsbAddPath,
                this.tsbDelPath,
                this.toolStripSeparator1,
                this.tsbExport,
                this.tsbImport,
                this.toolStripSeparator2,
                this.tsbEnableSub,
                this.tsbDisableSub,
                this.toolStripSeparator3,
                this.tsbClear,
                this.tsbHelp });
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 3);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(655, 24);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbAddPath
            // 
            this.tsbAddPath.Image = (System.Drawing.Image)resources.GetObject("tsbAddPath.Image");
            this.tsbAddPath.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddPath.Name = "tsbAddPath";
            this.tsbAddPath.Size = new System.Drawing.Size(76, 21);
            this.tsbAddPath.Text = "添加路径";
            this.tsbAddPath.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbAddPath.Click += new System.EventHandler(this.FileToolStripMenuAddPath_Click);
            // 
            // tsbDelPath
            // 
            this.tsbDelPath.Image = (System.Drawing.Image)resources.GetObject("tsbDelPath.Image");
            this.tsbDelPath.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelPath.Name = "tsbDelPath";
            this.tsbDelPath.Size = new System.Drawing.Size(76, 21);
            this.tsbDelPath.Text = "删除路径";
            this.tsbDelPath.Click += new System.EventHandler(this.FileToolStripMenuDelPath_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 23);
            // 
            // tsbExport
            // 
            this.tsbExport.Image = (System.Drawing.Image)resources.GetObject("tsbExport.Image");
            this.tsbExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExport.Name = "tsbExport";
            this.tsbExport.Size = new System.Drawing.Size(76, 21);
            this.tsbExport.Text = "导出列表";
            this.tsbExport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbExport.Click += new System.EventHandler(this.FileToolStripMenuExport_Click);
            // 
            // tsbImport
            // 
            this.tsbImport.Image = (System.Drawing.Image)resources.GetObject("tsbImport.Image");
            this.tsbImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbImport.Name = "tsbImport";
            this.tsbImport.Size = new System.Drawing.Size(76, 21);
            this.tsbImport.Text = "导入列表";
            this.tsbImport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbImport.Click += new System.EventHandler(this.FileToolStripMenuImport_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 23);
            // 
            // tsbEnableSub
            // 
            this.tsbEnableSub.Image = (System.Drawing.Image)resources.GetObject("tsbEnableSub.Image");
            this.tsbEnableSub.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEnableSub.Name = "tsbEnableSub";
            this.tsbEnableSub.Size = new System.Drawing.Size(76, 21);
            this.tsbEnableSub.Text = "启用子目录";
            this.tsbEnableSub.Click += new System.EventHandler(this.FileToolStripMenuEnableSub_Click);
            // 
            // tsbDisableSub
            // 
            this.tsbDisableSub.Image = (System.Drawing.Image)resources.GetObject("tsbDisableSub.Image");
            this.tsbDisableSub.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDisableSub.Name = "tsbDisableSub";
            this.tsbDisableSub.Size = new System.Drawing.Size(76, 21);
            this.tsbDisableSub.Text = "禁用子目录";
            this.tsbDisableSub.Click += new System.EventHandler(this.FileToolStripMenuDisableSub_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 23);
            // 
            // tsbClear
            // 
            this.tsbClear.Image = (System.Drawing.Image)resources.GetObject("tsbClear.Image");
            this.tsbClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Size = new System.Drawing.Size(76, 21);
            this.tsbClear.Text = "清除所有";
            this.tsbClear.Click += new System.EventHandler(this.FileToolStripMenuClear_Click);
            // 
            // tsbHelp
            // 
            this.tsbHelp.Image = (System.Drawing.Image)resources.GetObject("tsbHelp.Image");
            this.tsbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Size = new System.Drawing.Size(76, 21);
            this.tsbHelp.Text = "帮助";
            this.tsbHelp.Click += new System.EventHandler(this.FileToolStripMenuHelp_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lvwMain);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 27);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(5, 2, 5, 5);
            this.panel1.Size = new System.Drawing.Size(655, 272);
            this.panel1.TabIndex = 2;
            // 
            // lvwMain
            // 
            this.lvwMain.ContextMenuStrip = this.CMS_Main;
            this.lvwMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwMain.HideSelection = false;
            this.lvwMain.Location = new System.Drawing.Point(5, 2);
            this.lvwMain.Name = "lvwMain";
            this.lvwMain.Size = new System.Drawing.Size(645, 265);
            this.lvwMain.SmallImageList = this.imgList;
            this.lvwMain.TabIndex = 0;
            this.lvwMain.UseCompatibleStateImageBehavior = false;
            this.lvwMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LvwMain_KeyDown);
            // 
            // imgList
            // 
            this.imgList.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imgList.ImageStream");
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.Add("folder.png", Spirit.Images.ImagesFactory.GetImage("folder.png"));
            // 
            // CMS_Main
            // 
            this.CMS_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.打开此路径 });
            this.CMS_Main.Name = "CMS_Main";
            this.CMS_Main.Size = new System.Drawing.Size(181, 48);
            this.CMS_Main.Opening += new System.ComponentModel.CancelEventHandler(this.CMS_Main_Opening);
            // 
            // 打开此路径
            // 
            this.打开此路径.Name = "打开此路径";
            this.打开此路径.Size = new System.Drawing.Size(180, 22);
            this.打开此路径.Text = "打开此路径";
            this.打开此路径.Click += new System.EventHandler(this.打开此路径_Click);
            // 
            // FrmPaths
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(655, 321);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPaths";
            this.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "所有路径列表";
            this.Load += new System.EventHandler(this.Main_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.CMS_Main.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        #endregion
    }
}
