/*
 * Builds the main rename window for either files or folders: a virtual-mode list view backed by a
 * DataTable, plus menus, a toolbar and a context menu whose items come from FuncsFactory or from
 * plugins chosen by the RenameType. Subclasses supply the data side through virtual hooks:
 * createDataTable runs from the constructor, buildListViewItem turns a DataRow into an on-screen
 * row, and addToListView receives dropped paths. Every action gets the list view, the status label
 * and the DataTable by ref, so an action may replace the table and the form then uses the new one.
 * Closing the form ends the whole process.
 */
using Newtonsoft.Json;
using Spirit.Funcs;
using Spirit.Funcs.BackgroundSetting;
using Spirit.Model;
using Spirit.Utils.Common;
using Spirit.Utils.DragDrop;
using SpiritPlugins;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace Spirit.Forms
{
    /// <summary>
    /// The menu items built in InitializeComponent are placeholders: Form_Load clears the plugin,
    /// load, export, edit, auto-number, delete and context menus and refills them from factory
    /// names, so designer changes to those items do not survive loading.
    /// </summary>
    public class FrmRename : Form
    {
        /// <summary>
        /// Public static and writable, so assigning it changes the text for every form instance at
        /// once.
        /// </summary>
        public static string Rename_Success = "已重命名";

        /// <summary>
        /// Fixed at construction; it picks the factories' variants, the context menu config file
        /// and the list view Tag.
        /// </summary>
        protected RenameType _renameType;
        /// <summary>
        /// Rows behind the virtual list view; OnRetrieveVirtualItem indexes into it. It is passed
        /// by ref to every action, plugin and column sort, and any of them may replace the
        /// instance.
        /// </summary>
        protected DataTable _dataTable;
        /// <summary>
        /// Only read here, in OnExit, which stops it if it is still alive.
        /// </summary>
        protected Thread _thread_update_check;

        public FrmRename(RenameType renameType)
        {
            // Set before createDataTable so an override can already read the rename type.
            _renameType = renameType;
            // Runs before InitializeComponent, so an override must not touch controls. As a
            // virtual call from the base constructor, it also runs before the subclass's own
            // constructor body.
            createDataTable();
            InitializeComponent();
        }

        /// <summary>
        /// Hook called first in Form_Load; the base does nothing.
        /// </summary>
        protected virtual void upgradeChecking() { }

        /// <summary>
        /// Hook called from initializeListView after the 16x16, 32-bit SmallImageList has been
        /// created, so an override can add images to it.
        /// </summary>
        protected virtual void setListViewSmallImageList() { }

        /// <summary>
        /// Hook called from the constructor to build _dataTable; with the base version the table
        /// stays null until some action assigns it.
        /// </summary>
        protected virtual void createDataTable() { }

        /// <summary>
        /// Names passed to FuncsFactory to build toolbar buttons in Form_Load; an empty list leaves
        /// the toolbar without factory buttons.
        /// </summary>
        protected virtual List<string> getToolButtonNames()
        {
            return new List<string>();
        }

        /// <summary>
        /// Forces the System renderer and, on each Paint, clips the Graphics to all but the bottom
        /// two pixel rows. For example, a 22-pixel-high strip gets a clip of height 20.
        /// </summary>
        static void initToolStripRender(ToolStrip strip)
        {
            strip.RenderMode = ToolStripRenderMode.System;
            strip.Paint += (ss, ee) =>
            {
                ToolStrip toolStrip = ss as ToolStrip;
                // Checked at paint time, so if RenderMode is later changed away from System the
                // clipping stops.
                if (toolStrip.RenderMode == ToolStripRenderMode.System)
                {
                    Rectangle rectangle = new Rectangle(0, 0, toolStrip.Width, toolStrip.Height - 2);
                    ee.Graphics.SetClip(rectangle);
                }
            };
        }

        /// <summary>
        /// Order matters here: menus and buttons are created only after upgradeChecking, the title
        /// and colours are set, and the list view is configured. Key and closing handlers are
        /// attached last.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            // Deferred to Shown so the tip appears over a window that is already visible, not
            // during loading.
            this.Shown += (ss, ee) =>
            {
                Funcs.FirstUsingTip.Lord.Show();
            };

            upgradeChecking();

            pluginMenu.Visible = true;
            // Removes the designer placeholders before plugin items are added.
            pluginMenu.DropDownItems.Clear(); // 清空按钮

            // The foreach variable is fresh on each iteration, so each Click lambda calls its own
            // plugin.
            foreach (IRenameEcdove plugin in PluginsFactory.Create(_renameType))
            {
                string text = plugin.GetButtonText();
                var toolStripMenuItem = new ToolStripMenuItem();
                toolStripMenuItem.Text = text;
                toolStripMenuItem.Click += (ss, ee) =>
                {
                    plugin.Edit(this.listView, this.labelStatus, ref this._dataTable);
                };
                pluginMenu.DropDownItems.Add(toolStripMenuItem);
            }
            // A separator is added only when at least one plugin produced an item, so factory
            // items are not preceded by an empty divider.
            if (pluginMenu.DropDownItems.Count > 0)
            {
                pluginMenu.DropDownItems.Add(new ToolStripSeparator());
            }

            foreach (string name in new string[] { "openFileMenuButtonPath" })
            {
                var func = FuncsFactory.Create(name, _renameType);
                if (func != null)
                {
                    ToolStripItem toolStripItem = func.GetMenuItem();
                    // Unlike initializeMenus, Click is wired only when the item is a
                    // ToolStripMenuItem; any other item type is added to the menu with no handler.
                    if (toolStripItem is ToolStripMenuItem)
                    {
                        (toolStripItem as ToolStripMenuItem).DropDownOpening += (ss, ee) =>
                        {
                            func.MenuItemDropDownOpening(this.listView, this.labelStatus, ref this._dataTable);
                        };
                        toolStripItem.Click += (ss, ee) =>
                        {
                            func.Run(this.listView, this.labelStatus, ref this._dataTable);
                        };
                    }
                    pluginMenu.DropDownItems.Add(toolStripItem);
                }
            }

            General.SetSoftWareTitle(this, _renameType);

            BackgroundMgr.SetColor(this, _renameType);

            initToolStripRender(toolStrip);

            initializeListView();

            // Each name yields at most one button; names for which the factory returns null are
            // skipped silently.
            foreach (string name in getToolButtonNames())
            {
                var func = FuncsFactory.Create(name, _renameType);
                if (func != null)
                {
                    ToolStripItem toolStripItem = func.GetToolButton();
                    toolStripItem.Click += (s, ee) =>
                    {
                        func.Run(this.listView, this.labelStatus, ref this._dataTable);
                    };
                    toolStrip.Items.Add(toolStripItem);
                }
            }

            // Each name is passed to the factory in the listed order, and the resulting items
            // appear in that order.
            List<string> loadMenuNames = new List<string>() { "loadMenuButtonPath", "loadDragMenuButtonPath", "loadClipboardMenuButtonPath", "loadDesktopMenuButtonPath", "loadDiskMenuButtonPath", "loadPrimaryMenuButtonPath", "loadProgramDataMenuButtonPath", "loadProgramFilesMenuButtonPath", "loadProgramFilesx86MenuButtonPath", "loadUsersMenuButtonPath", "loadSearchMenuButtonPath", "loadHistoryButtonPath", "loadMarkingMenuButtonPath", "loadMarkingNextMenuButtonPath", "loadMarkingNextDiffMenuButtonPath", "loadProgramDataMenuButtonPath", "loadTemplateButtonPath", "loadReplaceMenuButtonPath", "loadProgramDataMenuButtonPath", "loadNeatenMenuButtonPath" };
            initializeMenus(loadMenu, loadMenuNames);
            initializeMenus(exportMenu, new List<string>() { "exportRenamePathMenuButtonPath", "exportNotRenamePathMenuButtonPath", "exportGraduallySeriesPathMenuButtonPath" });

            List<string> editMenuNames = new List<string>() { "renamingCharEditMenuButtonPath", "FullHalfEditMenuButtonPath", "MatchCaseEditMenuButtonPath", "moveToHeadMenuButtonPath", "moveToTrailMenuButtonPath", "moveForwardMenuButtonPath" };
            initializeMenus(editMenu, editMenuNames);

            List<string> autoNumberMenuNames = new List<string>() { "autoNumberPre4EditMenuButtonPath", "autoNumberPre3EditMenuButtonPath", "autoNumberPre2EditMenuButtonPath", "autoNumberPre1EditMenuButtonPath" };
            initializeMenus(autoNumberMenu, autoNumberMenuNames);

            List<string> deleteMenuNames = new List<string>() { "deleteContentsInParenthesisMenuButtonPath", "deleteWordsMenuButtonPath", "autoNumberPre2EditMenuButtonPath", "deletePreNMenuButtonPath", "deleteLastNMenuButtonPath", "autoNumberPre2EditMenuButtonPath", "deleteNToMMenuButtonPath", "moveBackwardMenuButtonPath" };
            initializeMenus(deleteMenu, deleteMenuNames);

            // The context menu names come from an XML file, so its contents can change without a
            // rebuild.
            initializeContextMenus(getContextMenuNames());

            this.listView.KeyDown += OnListViewKeyDown;
            this.FormClosing += OnExit;
        }

        protected virtual void showThanksForUsing() { }

        /// <summary>
        /// Reads item names from config/CFM.xml in file mode, otherwise from
        /// config/contextMenuButtonPath.xml, both under the startup folder. It returns the trimmed
        /// text of each /root/item/name in document order, or an empty list when the file is
        /// absent, which leaves the context menu empty. A malformed file throws from Load, and
        /// nothing here catches it.
        /// </summary>
        protected List<string> getContextMenuNames()
        {
            string xmlFilePath = Path.Combine(Application.StartupPath, "config/contextMenuButtonPath.xml");

            if (this._renameType == RenameType.File)
            {
                xmlFilePath = Path.Combine(Application.StartupPath, "config/CFM.xml");
            }

            List<string> list = new List<string>();

            if (File.Exists(xmlFilePath))
            {
                var xmlDoc = new XmlDocument();
                // With no resolver, external DTDs and entities named in the file are not fetched.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(xmlFilePath);

                foreach (var xmlNode in xmlDoc.SelectNodes("/root/item/name"))
                {
                    string name = ((XmlNode)xmlNode).InnerText.Trim();
                    list.Add(name);
                }
            }

            return list;
        }

        /// <summary>
        /// Replaces the drop-down of topMenuItem with one item per name the factory resolves,
        /// wiring DropDownOpening and Click to that func with the shared controls and table. Each
        /// call also attaches another opening handler to topMenuItem, so it is called once per menu
        /// from Form_Load.
        /// </summary>
        public void initializeMenus(ToolStripMenuItem topMenuItem, List<string> names)
        {
            topMenuItem.DropDownItems.Clear();

            foreach (string name in names)
            {
                var func = FuncsFactory.Create(name, _renameType);
                if (func != null)
                {
                    ToolStripItem toolStripItem = func.GetMenuItem();
                    if (toolStripItem is ToolStripMenuItem)
                    {
                        (toolStripItem as ToolStripMenuItem).DropDownOpening += (ss, ee) =>
                        {
                            func.MenuItemDropDownOpening(this.listView, this.labelStatus, ref this._dataTable);
                        };
                    }
                    toolStripItem.Click += (ss, ee) =>
                    {
                        func.Run(this.listView, this.labelStatus, ref this._dataTable);
                    };
                    topMenuItem.DropDownItems.Add(toolStripItem);
                }
            }

            // Enable states are recomputed each time the menu opens, so they follow the table's
            // current row count.
            topMenuItem.DropDownOpening += (ss, ee) =>
            {
                foreach (ToolStripItem toolStripItem in (ss as ToolStripMenuItem).DropDownItems)
                {
                    if (toolStripItem is ToolStripSeparator)
                        continue;

                    // Relies on every non-separator item's Tag holding a FuncsLord; a null Tag
                    // would throw on the next line.
                    FuncsLord func = toolStripItem.Tag as FuncsLord;

                    // Disabling here is not undone when the menu opens again, because no branch
                    // sets Enabled back to true for a Folder func without DataRequired.
                    if (func.RenameModel == RenameModel.Folder)
                    {
                        toolStripItem.Enabled = false;
                    }
                    // Runs after the Folder check and overwrites it. A Folder func with
                    // DataRequired over a table with 3 rows ends up enabled.
                    if (func.DataRequired)
                    {
                        toolStripItem.Enabled = _dataTable.Rows.Count > 0;
                    }
                }
            };
        }

        /// <summary>
        /// Same wiring as initializeMenus but for the list's context menu, with availability
        /// checked on Opening instead of DropDownOpening.
        /// </summary>
        public void initializeContextMenus(List<string> names)
        {
            this.contextMenu.Items.Clear();

            foreach (string name in names)
            {
                var func = FuncsFactory.Create(name, _renameType);
                if (func != null)
                {
                    ToolStripItem toolStripItem = func.GetMenuItem();
                    if (toolStripItem is ToolStripMenuItem)
                    {
                        (toolStripItem as ToolStripMenuItem).DropDownOpening += (ss, ee) =>
                        {
                            func.MenuItemDropDownOpening(this.listView, this.labelStatus, ref this._dataTable);
                        };
                    }
                    toolStripItem.Click += (ss, ee) =>
                    {
                        func.Run(this.listView, this.labelStatus, ref this._dataTable);
                    };
                    this.contextMenu.Items.Add(toolStripItem);
                }
            }

            // The SelectedRequired check runs last and wins. With 5 rows and no selection, an item
            // needing both data and a selection is disabled; with 0 rows and one selected index,
            // it is enabled.
            this.contextMenu.Opening += (ss, ee) =>
            {
                foreach (ToolStripItem toolStripItem in (ss as ContextMenuStrip).Items)
                {
                    if (toolStripItem is ToolStripSeparator)
                        continue;

                    FuncsLord func = toolStripItem.Tag as FuncsLord;

                    if (func.DataRequired)
                    {
                        toolStripItem.Enabled = _dataTable.Rows.Count > 0;
                    }
                    if (func.SelectedRequired)
                    {
                        toolStripItem.Enabled = (this.listView.SelectedIndices.Count > 0);
                    }
                }
            };
        }

        /// <summary>
        /// Configures the list view once from Form_Load: context menu, drop target, image lists,
        /// details view with three 300-pixel columns, virtual mode and its event handlers.
        /// </summary>
        protected void initializeListView()
        {
            // Stores a plain "file" or "folder" marker on the control for code that only has the
            // ListView.
            this.listView.Tag = (_renameType == RenameType.File ? "file" : "folder");
            this.listView.ContextMenuStrip = this.contextMenu;
            this.listView.AllowDrop = true;
            // ImageList
            this.listView.SmallImageList = new ImageList();
            this.listView.SmallImageList.ImageSize = new Size(16, 16);
            this.listView.SmallImageList.ColorDepth = ColorDepth.Depth32Bit;
            this.listView.LargeImageList = new ImageList();

            // 显示选中的行
            this.listView.FullRowSelect = true;
            // Keeps the selected rows highlighted while focus is in a menu or dialog, so actions
            // can still show what they target.
            this.listView.HideSelection = false;

            this.listView.View = View.Details;
            this.listView.Columns.Clear();
            // Both branches add the same three columns; the second, ColumnFileNameTrim, shows the
            // pending new name.
            if (this._renameType == RenameType.File)
            {
                this.listView.Columns.Add(new ColumnHeader()
                {
                    Name = "ColumnFileName",
                    Text = "文件名",
                    Width = 300
                });
                this.listView.Columns.Add(new ColumnHeader()
                {
                    Name = "ColumnFileNameTrim",
                    Text = "重命名文件名",
                    Width = 300
                });
                this.listView.Columns.Add(new ColumnHeader()
                {
                    Name = "ColumnState",
                    Text = "扩展名",
                    Width = 300
                });
            }
            else
            {
                this.listView.Columns.Add(new ColumnHeader()
                {
                    Name = "ColumnFileName",
                    Text = "文件名",
                    Width = 300
                });
                this.listView.Columns.Add(new ColumnHeader()
                {
                    Name = "ColumnFileNameTrim",
                    Text = "重命名文件名",
                    Width = 300
                });
                this.listView.Columns.Add(new ColumnHeader()
                {
                    Name = "ColumnState",
                    Text = "扩展名",
                    Width = 300
                });
            }

            setListViewSmallImageList();

            // 列表项虚拟模式
            this.listView.VirtualMode = true;
            // In virtual mode the list holds no items of its own; every row is requested through
            // RetrieveVirtualItem, so rows shown always reflect _dataTable.
            this.listView.ColumnClick += new ColumnClickEventHandler(OnColumnClick);
            this.listView.MouseDoubleClick += (ss, ee) =>
            {
                Funcs.ManualRenaming.Lord.MouseDoubleClick(ss, ee);
            };
            this.listView.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(OnRetrieveVirtualItem);
            this.listView.DragEnter += (ss, ee) =>
            {
                ListViewDragDrop.DragEnter(ee);
            };
            this.listView.DragDrop += new DragEventHandler(listView_DragDrop);
        }

        /// <summary>
        /// Supplies the row for e.ItemIndex. An index inside the table is built by the subclass;
        /// anything else gets a blank item with text plus two empty subitems to match the three
        /// columns. With 3 rows, index 2 is built and index 3 is blank. A null table always yields
        /// blanks.
        /// </summary>
        private void OnRetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e) {
            if (this._dataTable != null && this._dataTable.Rows.Count > 0 && this._dataTable.Rows.Count > e.ItemIndex)
            {
                e.Item = this.buildListViewItem(_dataTable.Rows[e.ItemIndex]);
            }
            else
            {
                var listViewItem = new ListViewItem();
                listViewItem.Text = "";
                listViewItem.SubItems.Add("");
                listViewItem.SubItems.Add("");
                e.Item = listViewItem;
            }
        }

        /// <summary>
        /// Completion callback for drag and drop; receives the dropped paths, and autoClear
        /// presumably controls whether existing rows are dropped first. The base adds nothing.
        /// </summary>
        protected virtual void addToListView(string[] pathArr, bool autoClear = false) { }

        /// <summary>
        /// Called for each visible row in range; an override must return an item, and Enter
        /// handling expects its Tag to be the DataRow.
        /// </summary>
        protected virtual ListViewItem buildListViewItem(DataRow dataRow) { return null; }

        protected override void Dispose(bool disposing)
        {
            // Only managed components created by the designer are disposed here; the image lists
            // built in initializeListView are not in that container.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void OnListViewKeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A selects every item by index; in virtual mode each Items[i] access goes
            // through RetrieveVirtualItem.
            if (e.KeyCode == Keys.A && e.Control)
            {
                for (int i = 0; i < this.listView.Items.Count; i++)
                {
                    this.listView.Items[i].Selected = true;
                }
            }
            // Enter renames only the first selected row, even when several are selected.
            if (e.KeyCode == Keys.Return && this.listView.SelectedIndices.Count > 0)
            {
                int index = this.listView.SelectedIndices[0];
                // The cast requires the item's Tag to be a DataRow or null; a blank placeholder
                // row passes null.
                Funcs.ManualRenaming.Lord.KeyboardEnterClick((DataRow)this.listView.Items[index].Tag);
                // Repaints so the virtual rows are fetched again and show the edited name.
                this.listView.Invalidate();
            }
        }

        /// <summary>
        /// Shows the thanks message at most once, stops the update thread if it is still running,
        /// then kills the process. Kill ends the process immediately, so nothing after this handler
        /// runs. Any exception is swallowed, and every step after the throwing one is skipped.
        /// </summary>
        private void OnExit(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (!Funcs.ThanksForUsing.Lord.Showed)
                {
                    // The flag is set before Show so a second closing event cannot show the
                    // message again.
                    Funcs.ThanksForUsing.Lord.Showed = true;
                    Funcs.ThanksForUsing.Lord.Show();
                }
                if (_thread_update_check != null && _thread_update_check.IsAlive)
                {
                    _thread_update_check.Abort();
                }
                Process.GetCurrentProcess().Kill();
            }
            catch
            {
            }
        }

        private void OnColumnClick(object sender, ColumnClickEventArgs e)
        {
            // The helper receives the table by ref and may replace it with a sorted copy.
            DataListViewHelper.SortByColumn(this.listView, e, ref this._dataTable);
        }

        private void listView_DragDrop(object sender, DragEventArgs e)
        {
            // Hands the form, the event, the current table and addToListView to the shared helper,
            // which calls addToListView with the dropped paths.
            ListViewDragDrop.DragDrop(this, e, this._dataTable, new ListViewDrapDropCompleted(addToListView));
        }

        /// <summary>
        /// Designer-generated layout: a context menu, a status strip with status and tip labels, a
        /// menu strip with six top menus, a toolbar and a padded panel that fills the remaining
        /// space with the list view. Most menu items built here are cleared in Form_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRename));
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.contextItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.contextItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.contextItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextSubItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextSubItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextSubSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.contextSubItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextSubItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextSubSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.contextSubItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextSubItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextSubSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.contextSubItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextSubItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.contextItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.labelTip = new System.Windows.Forms.ToolStripStatusLabel();
            this.labelStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.exportMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.exportItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.exportItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.exportItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.exportSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exportItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.exportItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.autoNumberMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.loadMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.loadItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSubMenu1 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSub1Item1 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSub1Separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.loadSub1Item2 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSub1Item3 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSub1Item4 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSubMenu2 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSub2Item1 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSub2Separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.loadSub2Item2 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSub2Item3 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSubMenu3 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSub3Item1 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSub3Item2 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSub3Item3 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSub3Separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.loadSub3Item4 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSub3Item5 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSubMenu4 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSub4Item1 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSub4Item2 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSubSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.loadSubMenu5 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSub5Item1 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSub5Separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.loadSub5Item2 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSub5Item3 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.loadItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.loadItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadItem15 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadItem16 = new System.Windows.Forms.ToolStripMenuItem();
            this.editMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.editItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.editItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.pluginMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.pluginItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.pluginItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.pluginItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.pluginItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.panelList = new System.Windows.Forms.Panel();
            this.listView = new System.Windows.Forms.ListView();
            this.contextMenu.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.panelList.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextItem1,
            this.contextSeparator1,
            this.contextItem2,
            this.contextItem3,
            this.contextItem4,
            this.contextItem5,
            this.contextItem6,
            this.contextSeparator2,
            this.contextItem7,
            this.contextItem8,
            this.contextSeparator3,
            this.contextItem9,
            this.contextItem10,
            this.contextSeparator4,
            this.contextItem11});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(198, 270);
            // 
            // contextItem1
            // 
            this.contextItem1.Image = ((System.Drawing.Image)(resources.GetObject("contextItem1.Image")));
            this.contextItem1.Name = "contextItem1";
            this.contextItem1.Size = new System.Drawing.Size(197, 22);
            this.contextItem1.Text = "contextItem1";
            // 
            // contextSeparator1
            // 
            this.contextSeparator1.Name = "contextSeparator1";
            this.contextSeparator1.Size = new System.Drawing.Size(194, 6);
            // 
            // contextItem2
            // 
            this.contextItem2.Image = ((System.Drawing.Image)(resources.GetObject("contextItem2.Image")));
            this.contextItem2.Name = "contextItem2";
            this.contextItem2.Size = new System.Drawing.Size(197, 22);
            this.contextItem2.Text = "contextItem2";
            // 
            // contextItem3
            // 
            this.contextItem3.Image = ((System.Drawing.Image)(resources.GetObject("contextItem3.Image")));
            this.contextItem3.Name = "contextItem3";
            this.contextItem3.Size = new System.Drawing.Size(197, 22);
            this.contextItem3.Text = "contextItem3";
            // 
            // contextItem4
            // 
            this.contextItem4.Image = ((System.Drawing.Image)(resources.GetObject("contextItem4.Image")));
            this.contextItem4.Name = "contextItem4";
            this.contextItem4.Size = new System.Drawing.Size(197, 22);
            this.contextItem4.Text = "contextItem4";
            // 
            // contextItem5
            // 
            this.contextItem5.Image = ((System.Drawing.Image)(resources.GetObject("contextItem5.Image")));
            this.contextItem5.Name = "contextItem5";
            this.contextItem5.Size = new System.Drawing.Size(197, 22);
            this.contextItem5.Text = "contextItem5";
            // 
            // contextItem6
            // 
            this.contextItem6.Name = "contextItem6";
            this.contextItem6.Size = new System.Drawing.Size(197, 22);
            this.contextItem6.Text = "contextItem6";
            // 
            // contextSeparator2
            // 
            this.contextSeparator2.Name = "contextSeparator2";
            this.contextSeparator2.Size = new System.Drawing.Size(194, 6);
            // 
            // contextItem7
            // 
            this.contextItem7.Name = "contextItem7";
            this.contextItem7.Size = new System.Drawing.Size(197, 22);
            this.contextItem7.Text = "contextItem7";
            // 
            // contextItem8
            // 
            this.contextItem8.Image = ((System.Drawing.Image)(resources.GetObject("contextItem8.Image")));
            this.contextItem8.Name = "contextItem8";
            this.contextItem8.Size = new System.Drawing.Size(197, 22);
            this.contextItem8.Text = "contextItem8";
            // 
            // contextSeparator3
            // 
            this.contextSeparator3.Name = "contextSeparator3";
            this.contextSeparator3.Size = new System.Drawing.Size(194, 6);
            // 
            // contextItem9
            // 
            this.contextItem9.Name = "contextItem9";
            this.contextItem9.Size = new System.Drawing.Size(197, 22);
            this.contextItem9.Text = "contextItem9";
            // 
            // contextItem10
            // 
            this.contextItem10.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextSubItem1,
            this.contextSubItem2,
            this.contextSubSeparator1,
            this.contextSubItem3,
            this.contextSubItem4,
            this.contextSubSeparator2,
            this.contextSubItem5,
            this.contextSubItem6,
            this.contextSubSeparator3,
            this.contextSubItem7,
            this.contextSubItem8});
            this.contextItem10.Name = "contextItem10";
            this.contextItem10.Size = new System.Drawing.Size(197, 22);
            this.contextItem10.Text = "contextItem10";
            // 
            // contextSubItem1
            // 
            this.contextSubItem1.Name = "contextSubItem1";
            this.contextSubItem1.Size = new System.Drawing.Size(277, 22);
            this.contextSubItem1.Text = "contextSubItem1";
            // 
            // contextSubItem2
            // 
            this.contextSubItem2.Name = "contextSubItem2";
            this.contextSubItem2.Size = new System.Drawing.Size(277, 22);
            this.contextSubItem2.Text = "contextSubItem2";
            // 
            // contextSubSeparator1
            // 
            this.contextSubSeparator1.Name = "contextSubSeparator1";
            this.contextSubSeparator1.Size = new System.Drawing.Size(274, 6);
            // 
            // contextSubItem3
            // 
            this.contextSubItem3.Name = "contextSubItem3";
            this.contextSubItem3.Size = new System.Drawing.Size(277, 22);
            this.contextSubItem3.Text = "contextSubItem3";
            // 
            // contextSubItem4
            // 
            this.contextSubItem4.Name = "contextSubItem4";
            this.contextSubItem4.Size = new System.Drawing.Size(277, 22);
            this.contextSubItem4.Text = "contextSubItem4";
            // 
            // contextSubSeparator2
            // 
            this.contextSubSeparator2.Name = "contextSubSeparator2";
            this.contextSubSeparator2.Size = new System.Drawing.Size(274, 6);
            // 
            // contextSubItem5
            // 
            this.contextSubItem5.Name = "contextSubItem5";
            this.contextSubItem5.Size = new System.Drawing.Size(277, 22);
            this.contextSubItem5.Text = "contextSubItem5";
            // 
            // contextSubItem6
            // 
            this.contextSubItem6.Name = "contextSubItem6";
            this.contextSubItem6.Size = new System.Drawing.Size(277, 22);
            this.contextSubItem6.Text = "contextSubItem6";
            // 
            // contextSubSeparator3
            // 
            this.contextSubSeparator3.Name = "contextSubSeparator3";
            this.contextSubSeparator3.Size = new System.Drawing.Size(274, 6);
            // 
            // contextSubItem7
            // 
            this.contextSubItem7.Name = "contextSubItem7";
            this.contextSubItem7.Size = new System.Drawing.Size(277, 22);
            this.contextSubItem7.Text = "contextSubItem7";
            // 
            // contextSubItem8
            // 
            this.contextSubItem8.Name = "contextSubItem8";
            this.contextSubItem8.Size = new System.Drawing.Size(277, 22);
            this.contextSubItem8.Text = "contextSubItem7";
            // 
            // contextSeparator4
            // 
            this.contextSeparator4.Name = "contextSeparator4";
            this.contextSeparator4.Size = new System.Drawing.Size(194, 6);
            // 
            // contextItem11
            // 
            this.contextItem11.Image = ((System.Drawing.Image)(resources.GetObject("contextItem11.Image")));
            this.contextItem11.Name = "contextItem11";
            this.contextItem11.Size = new System.Drawing.Size(197, 22);
            this.contextItem11.Text = "contextItem11";
            // 
            // labelTip
            // 
            this.labelTip.BackColor = System.Drawing.SystemColors.Control;
            this.labelTip.Name = "labelTip";
            this.labelTip.Size = new System.Drawing.Size(993, 17);
            this.labelTip.Spring = true;
            this.labelTip.Text = "双击列表项可手动改名";
            this.labelTip.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = false;
            this.labelStatus.BackColor = System.Drawing.SystemColors.Control;
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(200, 17);
            this.labelStatus.Text = "";
            this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelStatus,
            this.labelTip});
            this.statusStrip.Location = new System.Drawing.Point(0, 632);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1208, 22);
            this.statusStrip.TabIndex = 6;
            this.statusStrip.Text = "statusStrip";
            // 
            // exportMenu
            // 
            this.exportMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportItem1,
            this.exportItem2,
            this.exportItem3,
            this.exportSeparator1,
            this.exportItem4,
            this.exportItem5});
            this.exportMenu.Name = "exportMenu";
            this.exportMenu.Size = new System.Drawing.Size(61, 21);
            this.exportMenu.Text = "exportMenu";
            // 
            // exportItem1
            // 
            this.exportItem1.Image = ((System.Drawing.Image)(resources.GetObject("exportItem1.Image")));
            this.exportItem1.Name = "exportItem1";
            this.exportItem1.Size = new System.Drawing.Size(276, 22);
            this.exportItem1.Text = "exportRenamePathMenuButtonPath";
            // 
            // exportItem2
            // 
            this.exportItem2.Image = ((System.Drawing.Image)(resources.GetObject("exportItem2.Image")));
            this.exportItem2.Name = "exportItem2";
            this.exportItem2.Size = new System.Drawing.Size(276, 22);
            this.exportItem2.Text = "exportItem2";
            // 
            // exportItem3
            // 
            this.exportItem3.Image = ((System.Drawing.Image)(resources.GetObject("exportItem3.Image")));
            this.exportItem3.Name = "exportItem3";
            this.exportItem3.Size = new System.Drawing.Size(276, 22);
            this.exportItem3.Text = "exportItem3";
            // 
            // exportSeparator1
            // 
            this.exportSeparator1.Name = "exportSeparator1";
            this.exportSeparator1.Size = new System.Drawing.Size(273, 6);
            // 
            // exportItem4
            // 
            this.exportItem4.Image = ((System.Drawing.Image)(resources.GetObject("exportItem4.Image")));
            this.exportItem4.Name = "exportItem4";
            this.exportItem4.Size = new System.Drawing.Size(276, 22);
            this.exportItem4.Text = "exportItem4";
            // 
            // exportItem5
            // 
            this.exportItem5.Name = "exportItem5";
            this.exportItem5.Size = new System.Drawing.Size(276, 22);
            this.exportItem5.Text = "exportItem5";
            // 
            // menuStrip
            // 
            this.menuStrip.BackColor = System.Drawing.Color.PowderBlue;
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.autoNumberMenu,
            this.loadMenu,
            this.editMenu,
            this.pluginMenu,
            this.deleteMenu,
            this.exportMenu});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1208, 25);
            this.menuStrip.TabIndex = 4;
            this.menuStrip.Text = "menuStrip";
            // 
            // autoNumberMenu
            // 
            this.autoNumberMenu.Name = "autoNumberMenu";
            this.autoNumberMenu.Size = new System.Drawing.Size(58, 21);
            this.autoNumberMenu.Text = "autoNumberMenu";
            // 
            // loadMenu
            // 
            this.loadMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadItem1,
            this.loadItem2,
            this.loadItem3,
            this.loadItem4,
            this.loadItem5,
            this.loadItem6,
            this.loadItem7,
            this.loadItem8,
            this.loadItem9,
            this.loadItem10,
            this.loadItem11,
            this.loadSeparator1,
            this.loadItem12,
            this.loadItem13,
            this.loadSeparator2,
            this.loadItem14,
            this.loadItem15,
            this.loadItem16});
            this.loadMenu.Name = "loadMenu";
            this.loadMenu.Size = new System.Drawing.Size(59, 21);
            this.loadMenu.Text = "loadMenu";
            // 
            // loadItem1
            // 
            this.loadItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadSubMenu1,
            this.loadSubMenu2,
            this.loadSubMenu3,
            this.loadSubMenu4,
            this.loadSubSeparator1,
            this.loadSubMenu5});
            this.loadItem1.Image = ((System.Drawing.Image)(resources.GetObject("loadItem1.Image")));
            this.loadItem1.Name = "loadItem1";
            this.loadItem1.Size = new System.Drawing.Size(253, 22);
            this.loadItem1.Text = "loadItem1";
            // 
            // loadSubMenu1
            // 
            this.loadSubMenu1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadSub1Item1,
            this.loadSub1Separator1,
            this.loadSub1Item2,
            this.loadSub1Item3,
            this.loadSub1Item4});
            this.loadSubMenu1.Name = "loadSubMenu1";
            this.loadSubMenu1.Size = new System.Drawing.Size(100, 22);
            this.loadSubMenu1.Text = "loadSubMenu1";
            // 
            // loadSub1Item1
            // 
            this.loadSub1Item1.Name = "loadSub1Item1";
            this.loadSub1Item1.Size = new System.Drawing.Size(280, 22);
            this.loadSub1Item1.Text = "loadSub1Item1";
            // 
            // loadSub1Separator1
            // 
            this.loadSub1Separator1.Name = "loadSub1Separator1";
            this.loadSub1Separator1.Size = new System.Drawing.Size(277, 6);
            // 
            // loadSub1Item2
            // 
            this.loadSub1Item2.Name = "loadSub1Item2";
            this.loadSub1Item2.Size = new System.Drawing.Size(280, 22);
            this.loadSub1Item2.Text = "loadSub1Item2";
            // 
            // loadSub1Item3
            // 
            this.loadSub1Item3.Name = "loadSub1Item3";
            this.loadSub1Item3.Size = new System.Drawing.Size(280, 22);
            this.loadSub1Item3.Text = "loadSub1Item3";
            // 
            // loadSub1Item4
            // 
            this.loadSub1Item4.Name = "loadSub1Item4";
            this.loadSub1Item4.Size = new System.Drawing.Size(280, 22);
            this.loadSub1Item4.Text = "loadSub1Item4";
            // 
            // loadSubMenu2
            // 
            this.loadSubMenu2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadSub2Item1,
            this.loadSub2Separator1,
            this.loadSub2Item2,
            this.loadSub2Item3});
            this.loadSubMenu2.Name = "loadSubMenu2";
            this.loadSubMenu2.Size = new System.Drawing.Size(100, 22);
            this.loadSubMenu2.Text = "loadSubMenu2";
            // 
            // loadSub2Item1
            // 
            this.loadSub2Item1.Name = "loadSub2Item1";
            this.loadSub2Item1.Size = new System.Drawing.Size(124, 22);
            this.loadSub2Item1.Text = "loadSub2Item1";
            // 
            // loadSub2Separator1
            // 
            this.loadSub2Separator1.Name = "loadSub2Separator1";
            this.loadSub2Separator1.Size = new System.Drawing.Size(121, 6);
            // 
            // loadSub2Item2
            // 
            this.loadSub2Item2.Name = "loadSub2Item2";
            this.loadSub2Item2.Size = new System.Drawing.Size(124, 22);
            this.loadSub2Item2.Text = "loadSub2Item2";
            // 
            // loadSub2Item3
            // 
            this.loadSub2Item3.Name = "loadSub2Item3";
            this.loadSub2Item3.Size = new System.Drawing.Size(124, 22);
            this.loadSub2Item3.Text = "loadSub2Item3";
            // 
            // loadSubMenu3
            // 
            this.loadSubMenu3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadSub3Item1,
            this.loadSub3Item2,
            this.loadSub3Item3,
            this.loadSub3Separator1,
            this.loadSub3Item4,
            this.loadSub3Item5});
            this.loadSubMenu3.Name = "loadSubMenu3";
            this.loadSubMenu3.Size = new System.Drawing.Size(100, 22);
            this.loadSubMenu3.Text = "loadSubMenu3";
            // 
            // loadSub3Item1
            // 
            this.loadSub3Item1.Name = "loadSub3Item1";
            this.loadSub3Item1.Size = new System.Drawing.Size(244, 22);
            this.loadSub3Item1.Text = "loadSub3Item1";
            // 
            // loadSub3Item2
            // 
            this.loadSub3Item2.Name = "loadSub3Item2";
            this.loadSub3Item2.Size = new System.Drawing.Size(244, 22);
            this.loadSub3Item2.Text = "loadSub3Item2";
            // 
            // loadSub3Item3
            // 
            this.loadSub3Item3.Name = "loadSub3Item3";
            this.loadSub3Item3.Size = new System.Drawing.Size(244, 22);
            this.loadSub3Item3.Text = "loadSub3Item3";
            // 
            // loadSub3Separator1
            // 
            this.loadSub3Separator1.Name = "loadSub3Separator1";
            this.loadSub3Separator1.Size = new System.Drawing.Size(241, 6);
            // 
            // loadSub3Item4
            // 
            this.loadSub3Item4.Name = "loadSub3Item4";
            this.loadSub3Item4.Size = new System.Drawing.Size(244, 22);
            this.loadSub3Item4.Text = "loadSub3Item4";
            // 
            // loadSub3Item5
            // 
            this.loadSub3Item5.Name = "loadSub3Item5";
            this.loadSub3Item5.Size = new System.Drawing.Size(244, 22);
            this.loadSub3Item5.Text = "loadSub3Item5";
            // 
            // loadSubMenu4
            // 
            this.loadSubMenu4.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadSub4Item1,
            this.loadSub4Item2});
            this.loadSubMenu4.Name = "loadSubMenu4";
            this.loadSubMenu4.Size = new System.Drawing.Size(100, 22);
            this.loadSubMenu4.Text = "loadSubMenu4";
            // 
            // loadSub4Item1
            // 
            this.loadSub4Item1.Name = "loadSub4Item1";
            this.loadSub4Item1.Size = new System.Drawing.Size(224, 22);
            this.loadSub4Item1.Text = "loadSub4Item1";
            // 
            // loadSub4Item2
            // 
            this.loadSub4Item2.Name = "loadSub4Item2";
            this.loadSub4Item2.Size = new System.Drawing.Size(224, 22);
            this.loadSub4Item2.Text = "loadSub4Item2";
            // 
            // loadSubSeparator1
            // 
            this.loadSubSeparator1.Name = "loadSubSeparator1";
            this.loadSubSeparator1.Size = new System.Drawing.Size(97, 6);
            // 
            // loadSubMenu5
            // 
            this.loadSubMenu5.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadSub5Item1,
            this.loadSub5Separator1,
            this.loadSub5Item2,
            this.loadSub5Item3});
            this.loadSubMenu5.Name = "loadSubMenu5";
            this.loadSubMenu5.Size = new System.Drawing.Size(100, 22);
            this.loadSubMenu5.Text = "loadSubMenu5";
            // 
            // loadSub5Item1
            // 
            this.loadSub5Item1.Name = "loadSub5Item1";
            this.loadSub5Item1.Size = new System.Drawing.Size(124, 22);
            this.loadSub5Item1.Text = "loadSub5Item1";
            // 
            // loadSub5Separator1
            // 
            this.loadSub5Separator1.Name = "loadSub5Separator1";
            this.loadSub5Separator1.Size = new System.Drawing.Size(121, 6);
            // 
            // loadSub5Item2
            // 
            this.loadSub5Item2.Name = "loadSub5Item2";
            this.loadSub5Item2.Size = new System.Drawing.Size(124, 22);
            this.loadSub5Item2.Text = "loadSub5Item2";
            // 
            // loadSub5Item3
            // 
            this.loadSub5Item3.Name = "loadSub5Item3";
            this.loadSub5Item3.Size = new System.Drawing.Size(124, 22);
            this.loadSub5Item3.Text = "loadSub5Item3";
            // 
            // loadItem2
            // 
            this.loadItem2.Name = "loadItem2";
            this.loadItem2.Size = new System.Drawing.Size(253, 22);
            this.loadItem2.Text = "loadItem2";
            // 
            // loadItem3
            // 
            this.loadItem3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.loadItem3.Name = "loadItem3";
            this.loadItem3.Size = new System.Drawing.Size(253, 22);
            this.loadItem3.Text = "loadItem3";
            // 
            // loadItem4
            // 
            this.loadItem4.Image = ((System.Drawing.Image)(resources.GetObject("loadItem4.Image")));
            this.loadItem4.Name = "loadItem4";
            this.loadItem4.Size = new System.Drawing.Size(253, 22);
            this.loadItem4.Text = "loadItem4";
            // 
            // loadItem5
            // 
            this.loadItem5.Name = "loadItem5";
            this.loadItem5.Size = new System.Drawing.Size(253, 22);
            this.loadItem5.Text = "loadItem5";
            // 
            // loadItem6
            // 
            this.loadItem6.Image = ((System.Drawing.Image)(resources.GetObject("loadItem6.Image")));
            this.loadItem6.Name = "loadItem6";
            this.loadItem6.Size = new System.Drawing.Size(253, 22);
            this.loadItem6.Text = "loadItem6";
            // 
            // loadItem7
            // 
            this.loadItem7.Image = ((System.Drawing.Image)(resources.GetObject("loadItem7.Image")));
            this.loadItem7.Name = "loadItem7";
            this.loadItem7.Size = new System.Drawing.Size(253, 22);
            this.loadItem7.Text = "loadItem7";
            // 
            // loadItem8
            // 
            this.loadItem8.Image = ((System.Drawing.Image)(resources.GetObject("loadItem8.Image")));
            this.loadItem8.Name = "loadItem8";
            this.loadItem8.Size = new System.Drawing.Size(253, 22);
            this.loadItem8.Text = "loadItem8";
            // 
            // loadItem9
            // 
            this.loadItem9.Name = "loadItem9";
            this.loadItem9.Size = new System.Drawing.Size(253, 22);
            this.loadItem9.Text = "loadItem9";
            // 
            // loadItem10
            // 
            this.loadItem10.Name = "loadItem10";
            this.loadItem10.Size = new System.Drawing.Size(253, 22);
            this.loadItem10.Text = "loadItem10";
            // 
            // loadItem11
            // 
            this.loadItem11.Name = "loadItem11";
            this.loadItem11.Size = new System.Drawing.Size(253, 22);
            this.loadItem11.Text = "loadItem11";
            // 
            // loadSeparator1
            // 
            this.loadSeparator1.Name = "loadSeparator1";
            this.loadSeparator1.Size = new System.Drawing.Size(250, 6);
            // 
            // loadItem12
            // 
            this.loadItem12.Name = "loadItem12";
            this.loadItem12.Size = new System.Drawing.Size(253, 22);
            this.loadItem12.Text = "loadItem12";
            // 
            // loadItem13
            // 
            this.loadItem13.Name = "loadItem13";
            this.loadItem13.Size = new System.Drawing.Size(253, 22);
            this.loadItem13.Text = "loadItem13";
            // 
            // loadSeparator2
            // 
            this.loadSeparator2.Name = "loadSeparator2";
            this.loadSeparator2.Size = new System.Drawing.Size(250, 6);
            // 
            // loadItem14
            // 
            this.loadItem14.Image = ((System.Drawing.Image)(resources.GetObject("loadItem14.Image")));
            this.loadItem14.Name = "loadItem14";
            this.loadItem14.Size = new System.Drawing.Size(253, 22);
            this.loadItem14.Text = "loadItem14";
            // 
            // loadItem15
            // 
            this.loadItem15.Name = "loadItem15";
            this.loadItem15.Size = new System.Drawing.Size(253, 22);
            this.loadItem15.Text = "loadItem15";
            // 
            // loadItem16
            // 
            this.loadItem16.Name = "loadItem16";
            this.loadItem16.Size = new System.Drawing.Size(253, 22);
            this.loadItem16.Text = "loadPrimaryMenuButtonPath";
            // 
            // editMenu
            // 
            this.editMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editItem1,
            this.editItem2});
            this.editMenu.Name = "editMenu";
            this.editMenu.Size = new System.Drawing.Size(59, 21);
            this.editMenu.Text = "editMenu";
            // 
            // editItem1
            // 
            this.editItem1.Name = "editItem1";
            this.editItem1.Size = new System.Drawing.Size(229, 22);
            this.editItem1.Text = "editItem1";
            // 
            // editItem2
            // 
            this.editItem2.Name = "editItem2";
            this.editItem2.Size = new System.Drawing.Size(229, 22);
            this.editItem2.Text = "editItem2";
            // 
            // pluginMenu
            // 
            this.pluginMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pluginItem1,
            this.pluginItem2,
            this.pluginItem3,
            this.pluginItem4});
            this.pluginMenu.Name = "pluginMenu";
            this.pluginMenu.Size = new System.Drawing.Size(60, 21);
            this.pluginMenu.Text = "pluginMenu";
            // 
            // pluginItem1
            // 
            this.pluginItem1.Name = "pluginItem1";
            this.pluginItem1.Size = new System.Drawing.Size(157, 22);
            this.pluginItem1.Text = "pluginItem1";
            // 
            // pluginItem2
            // 
            this.pluginItem2.Name = "pluginItem2";
            this.pluginItem2.Size = new System.Drawing.Size(157, 22);
            this.pluginItem2.Text = "pluginItem2";
            // 
            // pluginItem3
            // 
            this.pluginItem3.Name = "pluginItem3";
            this.pluginItem3.Size = new System.Drawing.Size(157, 22);
            this.pluginItem3.Text = "pluginItem3";
            // 
            // pluginItem4
            // 
            this.pluginItem4.Name = "pluginItem4";
            this.pluginItem4.Size = new System.Drawing.Size(157, 22);
            this.pluginItem4.Text = "pluginItem4";
            // 
            // deleteMenu
            // 
            this.deleteMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteItem1,
            this.deleteItem2,
            this.deleteItem3});
            this.deleteMenu.Name = "deleteMenu";
            this.deleteMenu.Size = new System.Drawing.Size(59, 21);
            this.deleteMenu.Text = "deleteMenu";
            // 
            // deleteItem1
            // 
            this.deleteItem1.Name = "deleteItem1";
            this.deleteItem1.Size = new System.Drawing.Size(208, 22);
            this.deleteItem1.Text = "deleteItem1";
            // 
            // deleteItem2
            // 
            this.deleteItem2.Name = "deleteItem2";
            this.deleteItem2.Size = new System.Drawing.Size(208, 22);
            this.deleteItem2.Text = "deleteItem2";
            // 
            // deleteItem3
            // 
            this.deleteItem3.Name = "deleteItem3";
            this.deleteItem3.Size = new System.Drawing.Size(208, 22);
            this.deleteItem3.Text = "deleteItem3";
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.Color.PowderBlue;
            this.toolStrip.ContextMenuStrip = this.contextMenu;
            this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip.Location = new System.Drawing.Point(0, 25);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new System.Windows.Forms.Padding(0, 3, 1, 0);
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip.Size = new System.Drawing.Size(1208, 22);
            this.toolStrip.TabIndex = 8;
            this.toolStrip.Text = "toolStrip";
            // 
            // panelList
            // 
            this.panelList.Controls.Add(this.listView);
            this.panelList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelList.Location = new System.Drawing.Point(0, 47);
            this.panelList.Name = "panelList";
            this.panelList.Padding = new System.Windows.Forms.Padding(5, 3, 5, 5);
            this.panelList.Size = new System.Drawing.Size(1208, 585);
            this.panelList.TabIndex = 12;
            // 
            // listView
            // 
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.HideSelection = false;
            this.listView.Location = new System.Drawing.Point(5, 3);
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(1198, 577);
            this.listView.TabIndex = 0;
            this.listView.UseCompatibleStateImageBehavior = false;
            // 
            // FrmRename
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PowderBlue;
            this.ClientSize = new System.Drawing.Size(1208, 654);
            this.Controls.Add(this.panelList);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmRename";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmRename";
            this.Load += new System.EventHandler(this.Form_Load);
            this.contextMenu.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.panelList.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Holds designer components such as the context menu, which Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripStatusLabel labelTip;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripMenuItem exportMenu;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripMenuItem exportItem1;
        private System.Windows.Forms.ToolStripMenuItem autoNumberMenu;
        private System.Windows.Forms.ToolStripMenuItem contextItem11;
        private System.Windows.Forms.ToolStripMenuItem loadMenu;
        private System.Windows.Forms.ToolStripMenuItem loadItem1;
        private System.Windows.Forms.ToolStripMenuItem loadSubMenu1;
        private System.Windows.Forms.ToolStripMenuItem loadSubMenu2;
        private System.Windows.Forms.ToolStripMenuItem loadSubMenu5;
        private System.Windows.Forms.ToolStripMenuItem loadSubMenu3;
        private System.Windows.Forms.ToolStripMenuItem loadSub3Item2;
        private System.Windows.Forms.ToolStripMenuItem loadSub3Item3;
        private System.Windows.Forms.ToolStripMenuItem loadSub3Item1;
        private System.Windows.Forms.ToolStripMenuItem loadItem6;
        private System.Windows.Forms.ToolStripMenuItem loadItem7;
        private System.Windows.Forms.ToolStripMenuItem contextItem5;
        private System.Windows.Forms.ToolStripMenuItem contextItem6;
        private System.Windows.Forms.ToolStripMenuItem contextItem7;
        private System.Windows.Forms.ToolStripMenuItem contextItem9;
        private System.Windows.Forms.ToolStripMenuItem contextItem10;
        private System.Windows.Forms.ToolStripMenuItem contextItem1;
        private System.Windows.Forms.ToolStripSeparator contextSeparator1;
        private System.Windows.Forms.ToolStripSeparator contextSeparator3;
        private System.Windows.Forms.ToolStripMenuItem contextSubItem1;
        private System.Windows.Forms.ToolStripMenuItem contextSubItem2;
        private System.Windows.Forms.ToolStripMenuItem contextSubItem3;
        private System.Windows.Forms.ToolStripMenuItem contextSubItem4;
        private System.Windows.Forms.ToolStripSeparator contextSeparator2;
        private System.Windows.Forms.ToolStripMenuItem contextItem8;
        private System.Windows.Forms.ToolStripSeparator contextSeparator4;
        private System.Windows.Forms.ToolStripMenuItem contextItem4;
        private System.Windows.Forms.ToolStripMenuItem contextItem2;
        private System.Windows.Forms.ToolStripMenuItem loadItem14;
        private System.Windows.Forms.ToolStripMenuItem editMenu;
        private System.Windows.Forms.ToolStripMenuItem loadItem4;
        private System.Windows.Forms.ToolStripMenuItem contextItem3;
        private System.Windows.Forms.ToolStripMenuItem loadItem8;
        private System.Windows.Forms.ToolStripSeparator loadSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exportItem2;
        private System.Windows.Forms.ToolStripMenuItem exportItem3;
        private System.Windows.Forms.ToolStripSeparator exportSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exportItem5;
        private System.Windows.Forms.ToolStripSeparator contextSubSeparator1;
        private System.Windows.Forms.ToolStripSeparator contextSubSeparator2;
        private System.Windows.Forms.ToolStripMenuItem contextSubItem5;
        private System.Windows.Forms.ToolStripMenuItem contextSubItem6;
        private System.Windows.Forms.ToolStripSeparator contextSubSeparator3;
        private System.Windows.Forms.ToolStripMenuItem contextSubItem7;
        private System.Windows.Forms.ToolStripMenuItem contextSubItem8;
        private System.Windows.Forms.ToolStripMenuItem exportItem4;
        private System.Windows.Forms.ToolStripMenuItem deleteMenu;
        private System.Windows.Forms.ToolStripMenuItem deleteItem1;
        private System.Windows.Forms.ToolStripMenuItem loadItem12;
        private System.Windows.Forms.ToolStripMenuItem loadSub1Item1;
        private System.Windows.Forms.ToolStripMenuItem loadSub1Item3;
        private System.Windows.Forms.ToolStripMenuItem loadSub2Item1;
        private System.Windows.Forms.ToolStripMenuItem loadSub2Item3;
        private System.Windows.Forms.ToolStripMenuItem loadSub2Item2;
        private System.Windows.Forms.ToolStripMenuItem loadSubMenu4;
        private System.Windows.Forms.ToolStripMenuItem loadSub4Item1;
        private System.Windows.Forms.ToolStripMenuItem loadSub4Item2;
        private System.Windows.Forms.ToolStripMenuItem loadItem3;
        private System.Windows.Forms.ToolStripSeparator loadSub1Separator1;
        private System.Windows.Forms.ToolStripMenuItem loadSub1Item4;
        private System.Windows.Forms.ToolStripSeparator loadSub2Separator1;
        private System.Windows.Forms.ToolStripSeparator loadSubSeparator1;
        private System.Windows.Forms.ToolStripMenuItem deleteItem2;
        private System.Windows.Forms.ToolStripMenuItem deleteItem3;
        private System.Windows.Forms.ToolStripMenuItem loadSub1Item2;
        private System.Windows.Forms.ToolStripMenuItem loadSub5Item1;
        private System.Windows.Forms.ToolStripMenuItem loadSub5Item2;
        private System.Windows.Forms.ToolStripMenuItem loadSub5Item3;
        private System.Windows.Forms.ToolStripSeparator loadSub5Separator1;
        private System.Windows.Forms.ToolStripMenuItem loadItem5;
        private System.Windows.Forms.ToolStripMenuItem loadItem2;
        private System.Windows.Forms.ToolStripMenuItem loadItem9;
        private System.Windows.Forms.ToolStripMenuItem loadItem13;
        private System.Windows.Forms.ToolStripSeparator loadSeparator2;
        private System.Windows.Forms.ToolStripSeparator loadSub3Separator1;
        private System.Windows.Forms.ToolStripMenuItem loadSub3Item4;
        private System.Windows.Forms.ToolStripMenuItem loadSub3Item5;
        private System.Windows.Forms.ToolStripMenuItem editItem1;
        private System.Windows.Forms.ToolStripMenuItem editItem2;
        private System.Windows.Forms.ToolStripMenuItem loadItem10;
        private System.Windows.Forms.ToolStripMenuItem loadItem11;
        private System.Windows.Forms.ToolStripMenuItem loadItem15;
        private System.Windows.Forms.ToolStripMenuItem loadItem16;
        private System.Windows.Forms.Panel panelList;
        /// <summary>
        /// Public, and passed to every action, plugin and helper as the surface they read from and
        /// refresh.
        /// </summary>
        public System.Windows.Forms.ListView listView;
        private System.Windows.Forms.ToolStripMenuItem pluginMenu;
        private System.Windows.Forms.ToolStripMenuItem pluginItem1;
        /// <summary>
        /// Protected so subclasses can write status text; actions also receive it to report
        /// results.
        /// </summary>
        protected System.Windows.Forms.ToolStripStatusLabel labelStatus;
        private System.Windows.Forms.ToolStripMenuItem pluginItem4;
        private System.Windows.Forms.ToolStripMenuItem pluginItem2;
        private System.Windows.Forms.ToolStripMenuItem pluginItem3;
    }
}
