using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Spirit.Funcs;
using Spirit.Model;
using Spirit.Utils.Common;
using Xunit;

namespace Spirit.Tests
{
    /// <summary>
    /// Issue 4: the list jobs (adding, searching, filtering, importing, exporting, clearing, deleting, opening, copying).
    /// </summary>
    public class ListJobsTests
    {
        /// <summary>Runs a function as a window does: its list view shows the window's current table; returns that table after it.</summary>
        private static DataTable run(FuncsLord lord, DataTable table, params int[] selected)
        {
            var form = new Form();
            var listView = new ListView { VirtualMode = true, View = View.Details, VirtualListSize = table.Rows.Count };
            // An index past the rows gives an empty item. A function may remove rows while
            // VirtualListSize still holds the old count.
            listView.RetrieveVirtualItem += (s, e) => e.Item = e.ItemIndex < table.Rows.Count ? new ListViewItem(table.Rows[e.ItemIndex]["ColumnFileName"].ToString()) { Tag = table.Rows[e.ItemIndex] } : new ListViewItem("");
            form.Controls.Add(listView);
            form.Show();
            foreach (int index in selected)
            {
                listView.SelectedIndices.Add(index);
            }
            lord.Run(listView, new ToolStripStatusLabel(), ref table);
            form.Close();
            return table;
        }

        /// <summary>The function of that name as the window of that type builds it from its lists.</summary>
        private static FuncsLord create(string name, RenameType renameType)
        {
            FuncsLord lord = FuncsFactory.Create(name, renameType);
            // A function whose button text differs from the name it was asked for fails here.
            Assert.Equal(name, lord.ButtonText);
            return lord;
        }

        /// <summary>Answers the next file or folder dialog of Mono with the given paths, as if chosen and confirmed.</summary>
        private static void onPathDialog(params string[] paths)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            int shown = 0;
            timer.Tick += (s, e) =>
            {
                // Mono's file dialog lists the folder on a thread of its own: let it finish first
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
                // At 50 ms a tick, 20 ticks is about one second after the dialog first shows.
                if (form == null || ++shown < 20)
                {
                    return;
                }
                timer.Stop();
                object dialog = Driver.Get<object>(form, "owner");
                if (dialog is FolderBrowserDialog folder)
                {
                    // A folder dialog takes only the first path.
                    folder.SelectedPath = paths[0];
                }
                else
                {
                    // The private fileNames field is set directly, so several paths count as
                    // chosen at once.
                    typeof(FileDialog).GetField("fileNames", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dialog, paths);
                    typeof(FileDialog).GetField("disable_form_closed_event", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dialog, true);
                }
                // Setting DialogResult closes the modal dialog as if confirmed.
                form.DialogResult = DialogResult.OK;
            };
            timer.Start();
        }

        /// <summary>Answers every message box shown until disposed.</summary>
        private static IDisposable onMessageBoxes(DialogResult answer)
        {
            // Mono keeps the boxes that Driver.OnMessageBoxes closed in OpenForms, visible: skip those
            List<Form> shown = Application.OpenForms.Cast<Form>().ToList();
            // The returned timer answers until disposed. A test that does not dispose it leaves it
            // answering in later tests.
            var timer = new System.Windows.Forms.Timer { Interval = 10 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm" && !shown.Contains(f)).ToList())
                {
                    // Each box is answered once, even if it stays visible after closing.
                    shown.Add(form);
                    form.DialogResult = answer;
                }
            };
            timer.Start();
            // the timers of Driver.OnMessageBoxes never stop: those of earlier tests would close the boxes first (No), often twice; stop them
            Assembly forms = typeof(Form).Assembly;
            // This reads the timer list of Mono's X11 message queue for the current thread.
            var queues = (System.Collections.Hashtable)forms.GetType("System.Windows.Forms.XplatUIX11").GetField("MessageQueues", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            var timers = (System.Collections.ArrayList)forms.GetType("System.Windows.Forms.XEventQueue").GetField("timer_list", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(queues[Thread.CurrentThread]);
            foreach (System.Windows.Forms.Timer old in timers.Cast<System.Windows.Forms.Timer>().ToList())
            {
                var tick = (EventHandler)typeof(System.Windows.Forms.Timer).GetField("Tick", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(old);
                // Only timers whose Tick includes a handler with "OnMessageBoxes" in its method
                // name are stopped; other timers keep running.
                if (tick != null && tick.GetInvocationList().Any(d => d.Method.Name.Contains("OnMessageBoxes")))
                {
                    old.Stop();
                }
            }
            return timer;
        }

        private static string[] column(DataTable table, string name)
        {
            return table.Rows.Cast<DataRow>().Select(r => r[name].ToString()).ToArray();
        }

        [Fact]
        public void AddSelectedFilesAddsTheChosenFilesOnceSkippingHiddenOnes()
        {
            string root = Driver.NewFolder("A.txt", "b.txt", ".hidden");
            DataTable table = Driver.FilesTable(Path.Combine(root, "A.txt"));
            var lord = create("添加文件", RenameType.File);
            // the adds, the search and the import stay enabled in the menus while the list is empty
            Assert.All(new[] { "添加文件", "选择目录", "目录嵌套", "添加目录", "一级目录", "多级目录", "文件搜索", "导入列表", "指定顺序添加名称" }, n => Assert.False(FuncsFactory.Create(n, RenameType.File).DataRequired));
            // b.txt is the only new file. A.txt is already in the table and is not added twice,
            // and ".hidden" is skipped.
            onPathDialog(Path.Combine(root, "A.txt"), Path.Combine(root, "b.txt"), Path.Combine(root, ".hidden"));
            table = run(lord, table);
            Assert.Equal(new[] { "A.txt", "b.txt" }, column(table, "ColumnFileNameTrim"));
            // KeyId is the full path in lower case.
            Assert.Equal(Path.Combine(root, "b.txt").ToLower(), table.Rows[1]["KeyId"]);
        }

        [Fact]
        public void AddTopFilesAddsOnlyTheFilesDirectlyInTheFolder()
        {
            string root = Driver.NewFolder("a.txt", "Sub/b.txt");
            onPathDialog(root);
            DataTable table = run(create("选择目录", RenameType.File), Driver.FilesTable());
            Assert.Equal(new[] { Path.Combine(root, "a.txt") }, column(table, "ColumnPathFile"));
        }

        [Fact]
        public void AddAllFilesAddsTheFilesOfEverySubfolder()
        {
            string root = Driver.NewFolder("a.txt", "Sub/b.txt", "Sub/Deep/c.txt");
            onPathDialog(root);
            DataTable table = run(create("目录嵌套", RenameType.File), Driver.FilesTable());
            Assert.Equal(new[] { "a.txt", "b.txt", "c.txt" }, column(table, "ColumnFileName").OrderBy(n => n));
        }

        [Fact]
        public void AddSelectedFoldersAddsTheChosenFolderWithItsDepth()
        {
            string root = Driver.NewFolder("My Folder/");
            string folder = Path.Combine(root, "My Folder");
            onPathDialog(folder);
            DataTable table = run(create("添加目录", RenameType.Folder), Driver.FoldersTable());
            Assert.Equal(new[] { "My Folder" }, column(table, "ColumnFileNameTrim"));
            // The depth is the number of separators in the folder's full path; a path with four
            // "/" has depth 4.
            Assert.Equal(folder.Count(c => c == Path.DirectorySeparatorChar), table.Rows[0]["ColumnFolderPathDepth"]);
        }

        [Fact]
        public void AddTopFoldersKeepsTheCaseOfTheNamesAndWarnsOnAFolderWithoutSubfolders()
        {
            string root = Driver.NewFolder("Sub A/Deep/", "Sub B/", "Empty/");
            onPathDialog(root);
            DataTable table = run(create("一级目录", RenameType.Folder), Driver.FoldersTable());
            Assert.Equal(new[] { "Empty", "Sub A", "Sub B" }, column(table, "ColumnFileNameTrim").OrderBy(n => n));
            Assert.Equal(column(table, "ColumnFileName"), column(table, "ColumnFileNameTrim"));

            onPathDialog(Path.Combine(root, "Empty"));
            // Empty has no subfolders: the warning is answered and the three rows stay as they
            // were.
            using (onMessageBoxes(DialogResult.OK))
            {
                Assert.Equal(3, run(create("一级目录", RenameType.Folder), table).Rows.Count);
            }
        }

        [Fact]
        public void AddAllFoldersAddsEverySubfolderKeepingTheCaseOfTheNames()
        {
            string root = Driver.NewFolder("Sub A/Deep One/", "Sub B/");
            onPathDialog(root);
            DataTable table = run(create("多级目录", RenameType.Folder), Driver.FoldersTable());
            Assert.Equal(new[] { "Deep One", "Sub A", "Sub B" }, column(table, "ColumnFileNameTrim").OrderBy(n => n));
            Assert.Contains(Path.Combine(root, "Sub A", "Deep One"), column(table, "ColumnPathFile"));
        }

        [Fact]
        public void FilesSearchingFindsByKeywordsInTheSavedPathsAndAddsTheChosenResults()
        {
            string deep = Driver.NewFolder("Report one.txt", "Sub/report two.txt", "other.txt");
            string top = Driver.NewFolder("report three.txt", "Sub/report four.txt");
            // A saved path ending in "\A" is searched with its subfolders (deep's Sub/report
            // two.txt is found). A plain path is searched only at its top (top's Sub/report
            // four.txt is not).
            new Funcs.FilesSearching.ConfigInfo { Paths = new List<string> { deep + "\\A", top } }.Save();
            IDisposable boxes = onMessageBoxes(DialogResult.OK);
            DataTable table = null;
            // The window is opened twice. The second column click gives the reverse order, so the
            // sort direction carries over between openings.
            for (int i = 0; i < 2; i++)
            {
                table = Driver.FilesTable();
                Driver.OnDialog<Funcs.FilesSearching.FrmMain>(frm =>
                {
                    Driver.Get<ToolStripTextBox>(frm, "tstxtKeywords").Text = "REPORT";
                    // A Return key-up starts the search. Keywords match regardless of case:
                    // "REPORT" finds "Report" and "report" but not other.txt.
                    typeof(Control).GetMethod("OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Driver.Get<ToolStripTextBox>(frm, "tstxtKeywords").Control, new object[] { new KeyEventArgs(Keys.Return) });
                    Driver.Get<Thread>(frm, "searchThread").Join();
                    // After the thread ends, its results reach the list only once posted messages
                    // are handled.
                    Thread.Sleep(500);
                    Application.DoEvents();
                    ListView results = Driver.Get<ListView>(frm, "listView1");
                    Assert.Equal(3, results.Items.Count);
                    typeof(ListView).GetMethod("OnColumnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(results, new object[] { new ColumnClickEventArgs(0) });
                    string[] sorted = { "Report one.txt", "report three.txt", "report two.txt" };
                    Assert.Equal(i == 0 ? sorted : Enumerable.Reverse(sorted).ToArray(), Enumerable.Range(0, 3).Select(j => results.Items[j].Text));
                    for (int j = 0; j < results.Items.Count; j++)
                    {
                        results.SelectedIndices.Add(j);
                    }
                    Driver.Get<ToolStripButton>(frm, "tsAddToReplaceList").PerformClick();
                    frm.Close();
                });
                table = run(create("文件搜索", RenameType.File), table);
            }
            boxes.Dispose();
            Assert.Equal(new[] { "Report one.txt", "report three.txt", "report two.txt" }, column(table, "ColumnFileNameTrim").OrderBy(n => n));

            // 路径列表窗口：不存在的已存路径显示为“不存在”，关闭后仍保存着
            string gone = Path.Combine(top, "gone");
            new Funcs.FilesSearching.ConfigInfo { Paths = new List<string> { top, gone + "\\A" } }.Save();
            string[] states = null;
            Driver.OnDialog<Funcs.FilesSearching.FrmMain>(frm =>
            {
                Driver.OnDialog<Funcs.FilesSearching.FrmPaths>(paths =>
                {
                    states = Driver.Get<ListView>(paths, "lvwMain").Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[2].Text).ToArray();
                    paths.Close();
                });
                Driver.Get<ToolStripButton>(frm, "tsPaths").PerformClick();
                frm.Close();
            });
            run(create("文件搜索", RenameType.File), Driver.FilesTable());
            // A saved path that no longer exists is listed as "不存在" and keeps its "\A" suffix in
            // the saved list.
            Assert.Equal(new[] { top + " 存在", gone + " 不存在" }, states);
            Assert.Equal(new[] { top, gone + "\\A" }, new Funcs.FilesSearching.ConfigInfo().Get().Paths);
        }

        [Fact]
        public void FilesFilterKeepsOnlyTheTickedExtensions()
        {
            string root = Driver.NewFolder("a.TXT", "b.jpg", "c.txt");
            DataTable table = Driver.FilesTable(Directory.GetFiles(root).OrderBy(f => f).ToArray());
            Driver.OnDialog<Funcs.FilesFilter.FrmCfg>(frm =>
            {
                CheckedListBox box = Driver.Get<CheckedListBox>(frm, "clbExtensions");
                // Extensions are shown in lower case, once each, in order of first appearance:
                // a.TXT and c.txt share ".txt". Ticking it keeps both.
                Assert.Equal(new object[] { ".txt", ".jpg" }, box.Items.Cast<object>());
                box.SetItemChecked(0, true);
                Driver.Get<Button>(frm, "btnSure").PerformClick();
            });
            table = run(create("文件过滤", RenameType.File), table);
            Assert.Equal(new[] { "a.TXT", "c.txt" }, column(table, "ColumnFileName"));
        }

        [Fact]
        public void ListExportingAndImportingGiveTheListBackAndRefuseAListOfAnotherShape()
        {
            string root = Driver.NewFolder("Sub A/", "Sub B/");
            DataTable folders = Driver.FoldersTable(Path.Combine(root, "Sub A"), Path.Combine(root, "Sub B"));
            // An edited new name must survive the export and the import.
            folders.Rows[1]["ColumnFileNameTrim"] = "New B";
            string list = Path.Combine(root, "folders.lst");
            IDisposable boxes = onMessageBoxes(DialogResult.OK);
            onPathDialog(list);
            run(create("导出列表", RenameType.Folder), folders);

            onPathDialog(list);
            DataTable imported = run(create("导入列表", RenameType.Folder), Driver.FoldersTable());
            Assert.Equal(new[] { "Sub A", "New B" }, column(imported, "ColumnFileNameTrim"));
            Assert.Equal(typeof(int), imported.Columns["ColumnFolderPathDepth"].DataType);
            Assert.Equal(folders.Rows[1]["ColumnFolderPathDepth"], imported.Rows[1]["ColumnFolderPathDepth"]);
            Assert.Equal("RenameFolder", imported.TableName);

            DataTable files = Driver.FilesTable(Path.Combine(root, "x.txt"));
            // An empty file, and JSON lacking the list's columns, must leave each window's table
            // as the same object.
            foreach (string content in new[] { "", "[{\"Name\":\"x\"}]" })
            {
                File.WriteAllText(list, content);
                onPathDialog(list);
                Assert.Same(files, run(create("导入列表", RenameType.File), files));
                onPathDialog(list);
                Assert.Same(folders, run(create("导入列表", RenameType.Folder), folders));
            }
            boxes.Dispose();
        }

        [Fact]
        public void ListClearingEmptiesTheList()
        {
            DataTable table = run(create("清空列表", RenameType.File), Driver.FilesTable("/a/x.txt", "/a/y.txt"));
            Assert.Equal(0, table.Rows.Count);
        }

        [Fact]
        public void DeleteFromNamesListRemovesExactlyTheSelectedRowsAndKeepsTheFiles()
        {
            string root = Driver.NewFolder("a.txt", "b.txt", "c.txt", "d.txt");
            string[] paths = Directory.GetFiles(root).OrderBy(f => f).ToArray();
            DataTable table = run(create("从列表中删除", RenameType.File), Driver.FilesTable(paths), 0, 2);
            Assert.Equal(new[] { "b.txt", "d.txt" }, column(table, "ColumnFileName"));
            Assert.All(paths, p => Assert.True(File.Exists(p)));
        }

        [Fact]
        public void DeleteFromComputerDeletesExactlyTheSelectedFilesOrFolders()
        {
            // 300 files plus /proc/version make 301 rows. All are selected but 001.txt.
            // /proc/version cannot be deleted, so its row ("version") stays.
            string root = Driver.NewFolder(Enumerable.Range(0, 300).Select(i => i.ToString("000") + ".txt").Concat(new[] { "F1/x.txt", "F2/", "F3/" }).ToArray());
            string[] files = Directory.GetFiles(root).OrderBy(f => f).ToArray();
            IDisposable boxes = onMessageBoxes(DialogResult.Yes);
            // 在显示着的文件窗口里从右键菜单删除（删除时窗口列表在重绘）：除第 2 个外全部选中，最后一个删不掉
            files = files.Concat(new[] { "/proc/version" }).ToArray();
            File.WriteAllText(Path.Combine(Application.StartupPath, "FirstUsingTip.txt"), "");
            var window = new Driver.FilesWindow();
            var errors = new List<Exception>();
            // Exceptions on the UI thread are collected here; any of them fails the test.
            ThreadExceptionEventHandler onError = (s, e) => errors.Add(e.Exception);
            Application.ThreadException += onError;
            window.Show();
            DataTable table = window.Add(files);
            try
            {
                foreach (int index in Enumerable.Range(0, 301).Where(i => i != 1))
                {
                    window.listView.SelectedIndices.Add(index);
                }
                // Under the cross-thread check, a worker that touches the list view throws.
                Driver.ThreadChecked(() => { Driver.Get<ContextMenuStrip>(window, "contextMenu").Items.Cast<ToolStripItem>().First(i => i.Text == "删除文件或文件夹").PerformClick(); return 0; });
                Application.DoEvents();
            }
            finally
            {
                Application.ThreadException -= onError;
                window.Hide();
            }
            Assert.Empty(errors);
            Assert.Equal(new[] { "001.txt", "version" }, column(table, "ColumnFileName"));
            Assert.Equal(new[] { files[1] }, Directory.GetFiles(root));

            string[] folders = Directory.GetDirectories(root).OrderBy(f => f).ToArray();
            // F1, which holds a file, and F2 are deleted; F3 is not selected and stays.
            table = run(create("删除文件或文件夹", RenameType.Folder), Driver.FoldersTable(folders), 0, 1);
            boxes.Dispose();
            Assert.Equal(new[] { "F3" }, column(table, "ColumnFileName"));
            Assert.Equal(new[] { folders[2] }, Directory.GetDirectories(root));
        }

        [Fact]
        public void CopyToClipboardCopiesTheSelectedFiles()
        {
            string root = Driver.NewFolder("a.txt", "b.txt", "c.txt");
            string[] paths = Directory.GetFiles(root).OrderBy(f => f).ToArray();
            run(create("复制", RenameType.File), Driver.FilesTable(paths), 0, 2);
            Assert.Equal(new[] { paths[0], paths[2] }, Clipboard.GetFileDropList().Cast<string>());
        }

        [Fact]
        public void OpenAndOpenPathHandTheSelectedPathToTheShell()
        {
            string root = Driver.NewFolder("a.txt", "b b.txt");
            string[] paths = Directory.GetFiles(root).OrderBy(f => f).ToArray();
            // The shell commands are logged to the file named by SPIRIT_SHELL_LOG; the sleep gives
            // the started process time to write it.
            string log = Environment.GetEnvironmentVariable("SPIRIT_SHELL_LOG");
            File.Delete(log);
            run(create("打开", RenameType.File), Driver.FilesTable(paths), 1);
            run(create("打开路径", RenameType.File), Driver.FilesTable(paths), 0);
            Thread.Sleep(500);
            // The path with a space is logged as it is, without quotes.
            Assert.Equal(new[] { "xdg-open " + paths[1], "explorer /select," + paths[0] }, File.ReadAllLines(log));
        }

        [Fact]
        public void DragNamesByOrderAddsTheNamesInTheOrderTheUserSets()
        {
            string root = Driver.NewFolder("c.txt", "a.txt", "b.txt");
            Driver.OnDialog<Funcs.DragNamesByOrder.FrmMain>(frm =>
            {
                onPathDialog(Path.Combine(root, "c.txt"), Path.Combine(root, "a.txt"), Path.Combine(root, "b.txt"));
                Driver.Get<Button>(frm, "btnAdd").PerformClick();
                // The list holds c, a, b. Moving b up gives c, b, a. The table already has a, so
                // only c and b are added after it.
                Driver.Get<ListBox>(frm, "lstNames").SelectedIndex = 2;
                Driver.Get<Button>(frm, "btnUp").PerformClick();
                Driver.Get<Button>(frm, "btnOK").PerformClick();
            });
            DataTable table = run(create("指定顺序添加名称", RenameType.File), Driver.FilesTable(Path.Combine(root, "a.txt")));
            Assert.Equal(new[] { "a.txt", "c.txt", "b.txt" }, column(table, "ColumnFileNameTrim"));
        }

        [Fact]
        public void DragDropFilesSettingSavesTheChosenModeAndWhetherToShowOnDrop()
        {
            // Deleting the saved JSON makes the dialog open with its defaults.
            File.Delete(Path.Combine(Application.StartupPath, "config", typeof(Funcs.DragDropFilesSetting.ConfigInfo).FullName + ".json"));
            Driver.OnDialog<Funcs.DragDropFilesSetting.FrmCfg>(frm =>
            {
                CheckBox notShowing = Driver.Get<CheckBox>(frm, "chkShowingNextTime");
                Assert.True(notShowing.Checked);
                // Clearing this box saves ShowingNextTime as true and NotShowingAgain as false.
                notShowing.Checked = false;
                Driver.Get<RadioButton>(frm, "rbtn_SelectedFiles").Checked = true;
                Driver.Get<Button>(frm, "btnSaveConfig").PerformClick();
            });
            run(create("拖放文件设置", RenameType.File), Driver.FilesTable());
            var config = new Funcs.DragDropFilesSetting.ConfigInfo().Get();
            Assert.True(config.SelectedFiles);
            Assert.True(config.ShowingNextTime);
            Assert.False(config.NotShowingAgain);
        }

        [Fact]
        public void DragDropExpandsTheDroppedFoldersAsTheSettingsOfEachWindowSay()
        {
            string root = Driver.NewFolder("a.txt", "D/b.txt", "D/E/c.txt", "D/E/F/");
            string a = Path.Combine(root, "a.txt"), d = Path.Combine(root, "D"), e = Path.Combine(d, "E");
            var data = new DataObject(DataFormats.FileDrop, new[] { a, d });
            Func<DataTable, string[]> drop = table =>
            {
                string[] added = null;
                Spirit.Utils.DragDrop.ListViewDragDrop.DragDrop(new Form(), new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy), table, (paths, autoClear) => added = paths);
                return added.Select(p => p.Substring(root.Length + 1)).OrderBy(p => p, StringComparer.Ordinal).ToArray();
            };
            new Funcs.DragDropFilesSetting.ConfigInfo { SelectedFiles = true }.Save();
            // With only the selected files, D gives nothing.
            Assert.Equal(new[] { "a.txt" }, drop(Driver.FilesTable()));
            new Funcs.DragDropFilesSetting.ConfigInfo { TopDirectory = true, AllDirectories = false }.Save();
            // With only D's top level, D gives b.txt.
            Assert.Equal(new[] { "D/b.txt", "a.txt" }, drop(Driver.FilesTable()));
            new Funcs.DragDropFilesSetting.ConfigInfo().Save();
            // The default takes D's files at every depth.
            Assert.Equal(new[] { "D/E/c.txt", "D/b.txt", "a.txt" }, drop(Driver.FilesTable()));

            new Funcs.DragDropFoldersSetting.ConfigInfo { SelectedDirectory = true, AllDirectories = false }.Save();
            // Folders are expanded the same way: the folder itself, then its top subfolders, then
            // all subfolders. The file a.txt is never added.
            Assert.Equal(new[] { "D" }, drop(Driver.FoldersTable()));
            new Funcs.DragDropFoldersSetting.ConfigInfo { TopDirectory = true, AllDirectories = false }.Save();
            Assert.Equal(new[] { "D/E" }, drop(Driver.FoldersTable()));
            new Funcs.DragDropFoldersSetting.ConfigInfo().Save();
            Assert.Equal(new[] { "D/E", "D/E/F" }, drop(Driver.FoldersTable()));
        }

        [Fact]
        public void DragDropFoldersSettingShowsAndSavesTheChosenMode()
        {
            new Funcs.DragDropFoldersSetting.ConfigInfo { SelectedDirectory = true, AllDirectories = false }.Save();
            Driver.OnDialog<Funcs.DragDropFoldersSetting.FrmCfg>(frm =>
            {
                // The saved mode must be the one checked when the dialog opens.
                Assert.True(Driver.Get<RadioButton>(frm, "_rbSelectedDirectory").Checked);
                Driver.Get<RadioButton>(frm, "rbTopDirectoryOnlyFile").Checked = true;
                Driver.Get<CheckBox>(frm, "cbShowingNextTimeYes").Checked = true;
                Driver.Get<Button>(frm, "buttonOk").PerformClick();
            });
            run(create("拖放文件夹设置", RenameType.Folder), Driver.FoldersTable());
            var config = new Funcs.DragDropFoldersSetting.ConfigInfo().Get();
            Assert.True(config.TopDirectory && config.ShowingNextTime);
            Assert.False(config.SelectedDirectory || config.AllDirectories);
        }
    }
}
