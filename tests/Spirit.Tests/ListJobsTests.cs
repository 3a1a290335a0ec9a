using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Spirit.Funcs;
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

        /// <summary>Answers the next file or folder dialog of Mono with the given paths, as if chosen and confirmed.</summary>
        private static void onPathDialog(params string[] paths)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            int shown = 0;
            timer.Tick += (s, e) =>
            {
                // Mono's file dialog lists the folder on a thread of its own: let it finish first
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
                if (form == null || ++shown < 20)
                {
                    return;
                }
                timer.Stop();
                object dialog = Driver.Get<object>(form, "owner");
                if (dialog is FolderBrowserDialog folder)
                {
                    folder.SelectedPath = paths[0];
                }
                else
                {
                    typeof(FileDialog).GetField("fileNames", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dialog, paths);
                    typeof(FileDialog).GetField("disable_form_closed_event", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dialog, true);
                }
                form.DialogResult = DialogResult.OK;
            };
            timer.Start();
        }

        /// <summary>Answers the next message box with Yes.</summary>
        private static void onMessageBoxYes()
        {
            // the timers of Driver.OnMessageBoxes never stop: those of earlier tests would close it first (No); stop them
            Assembly forms = typeof(Form).Assembly;
            var queues = (System.Collections.Hashtable)forms.GetType("System.Windows.Forms.XplatUIX11").GetField("MessageQueues", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            var timers = (System.Collections.ArrayList)forms.GetType("System.Windows.Forms.XEventQueue").GetField("timer_list", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(queues[Thread.CurrentThread]);
            foreach (System.Windows.Forms.Timer old in timers.Cast<System.Windows.Forms.Timer>().ToList())
            {
                var tick = (EventHandler)typeof(System.Windows.Forms.Timer).GetField("Tick", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(old);
                if (tick != null && tick.GetInvocationList().Any(d => d.Method.Name.Contains("OnMessageBoxes")))
                {
                    old.Stop();
                }
            }
            // and skip the message boxes they closed: Mono keeps them in OpenForms, visible
            List<Form> shown = Application.OpenForms.Cast<Form>().ToList();
            var timer = new System.Windows.Forms.Timer { Interval = 10 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm" && !shown.Contains(f));
                if (form != null)
                {
                    timer.Stop();
                    form.DialogResult = DialogResult.Yes;
                }
            };
            timer.Start();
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
            var lord = new Funcs.AddSelectedFiles.Lord();
            Assert.False(lord.DataRequired);
            onPathDialog(Path.Combine(root, "A.txt"), Path.Combine(root, "b.txt"), Path.Combine(root, ".hidden"));
            table = run(lord, table);
            Assert.Equal(new[] { "A.txt", "b.txt" }, column(table, "ColumnFileNameTrim"));
            Assert.Equal(Path.Combine(root, "b.txt").ToLower(), table.Rows[1]["KeyId"]);
        }

        [Fact]
        public void AddTopFilesAddsOnlyTheFilesDirectlyInTheFolder()
        {
            string root = Driver.NewFolder("a.txt", "Sub/b.txt");
            onPathDialog(root);
            DataTable table = run(new Funcs.AddTopFiles.Lord(), Driver.FilesTable());
            Assert.Equal(new[] { Path.Combine(root, "a.txt") }, column(table, "ColumnPathFile"));
        }

        [Fact]
        public void AddAllFilesAddsTheFilesOfEverySubfolder()
        {
            string root = Driver.NewFolder("a.txt", "Sub/b.txt", "Sub/Deep/c.txt");
            onPathDialog(root);
            DataTable table = run(new Funcs.AddAllFiles.Lord(), Driver.FilesTable());
            Assert.Equal(new[] { "a.txt", "b.txt", "c.txt" }, column(table, "ColumnFileName").OrderBy(n => n));
        }

        [Fact]
        public void AddSelectedFoldersAddsTheChosenFolderWithItsDepth()
        {
            string root = Driver.NewFolder("My Folder/");
            string folder = Path.Combine(root, "My Folder");
            onPathDialog(folder);
            DataTable table = run(new Funcs.AddSelectedFolders.Lord(), Driver.FoldersTable());
            Assert.Equal(new[] { "My Folder" }, column(table, "ColumnFileNameTrim"));
            Assert.Equal(folder.Count(c => c == Path.DirectorySeparatorChar), table.Rows[0]["ColumnFolderPathDepth"]);
        }

        [Fact]
        public void AddTopFoldersKeepsTheCaseOfTheNamesAndWarnsOnAFolderWithoutSubfolders()
        {
            string root = Driver.NewFolder("Sub A/Deep/", "Sub B/", "Empty/");
            onPathDialog(root);
            DataTable table = run(new Funcs.AddTopFolders.Lord(), Driver.FoldersTable());
            Assert.Equal(new[] { "Empty", "Sub A", "Sub B" }, column(table, "ColumnFileNameTrim").OrderBy(n => n));
            Assert.Equal(column(table, "ColumnFileName"), column(table, "ColumnFileNameTrim"));

            Driver.OnMessageBoxes();
            onPathDialog(Path.Combine(root, "Empty"));
            Assert.Equal(3, run(new Funcs.AddTopFolders.Lord(), table).Rows.Count);
        }

        [Fact]
        public void AddAllFoldersAddsEverySubfolderKeepingTheCaseOfTheNames()
        {
            string root = Driver.NewFolder("Sub A/Deep One/", "Sub B/");
            onPathDialog(root);
            DataTable table = run(new Funcs.AddAllFolders.Lord(), Driver.FoldersTable());
            Assert.Equal(new[] { "Deep One", "Sub A", "Sub B" }, column(table, "ColumnFileNameTrim").OrderBy(n => n));
            Assert.Contains(Path.Combine(root, "Sub A", "Deep One"), column(table, "ColumnPathFile"));
        }

        [Fact]
        public void FilesSearchingFindsByKeywordsInTheSavedPathsAndAddsTheChosenResults()
        {
            string deep = Driver.NewFolder("Report one.txt", "Sub/report two.txt", "other.txt");
            string top = Driver.NewFolder("report three.txt", "Sub/report four.txt");
            new Funcs.FilesSearching.ConfigInfo { Paths = new List<string> { deep + "\\A", top } }.Save();
            Driver.OnMessageBoxes();
            DataTable table = null;
            for (int i = 0; i < 2; i++)
            {
                table = Driver.FilesTable();
                Driver.OnDialog<Funcs.FilesSearching.FrmMain>(frm =>
                {
                    Driver.Get<ToolStripTextBox>(frm, "tstxtKeywords").Text = "REPORT";
                    frm.GetType().GetMethod("tstxtKeywords_KeyUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { null, new KeyEventArgs(Keys.Return) });
                    Driver.Get<Thread>(frm, "ts2").Join();
                    ListView results = Driver.Get<ListView>(frm, "listView1");
                    for (int j = 0; j < results.Items.Count; j++)
                    {
                        results.SelectedIndices.Add(j);
                    }
                    Driver.Get<ToolStripButton>(frm, "tsAddToReplaceList").PerformClick();
                    frm.Close();
                });
                table = run(new Funcs.FilesSearching.Lord(), table);
            }
            Assert.Equal(new[] { "Report one.txt", "report three.txt", "report two.txt" }, column(table, "ColumnFileNameTrim").OrderBy(n => n));
        }

        [Fact]
        public void FilesFilterKeepsOnlyTheTickedExtensions()
        {
            string root = Driver.NewFolder("a.TXT", "b.jpg", "c.txt");
            DataTable table = Driver.FilesTable(Directory.GetFiles(root).OrderBy(f => f).ToArray());
            Driver.OnDialog<Funcs.FilesFilter.FrmCfg>(frm =>
            {
                CheckedListBox box = Driver.Get<CheckedListBox>(frm, "clbExtensions");
                Assert.Equal(new object[] { ".txt", ".jpg" }, box.Items.Cast<object>());
                box.SetItemChecked(0, true);
                Driver.Get<Button>(frm, "btnSure").PerformClick();
            });
            table = run(new Funcs.FilesFilter.Lord(), table);
            Assert.Equal(new[] { "a.TXT", "c.txt" }, column(table, "ColumnFileName"));
        }

        [Fact]
        public void ListExportingAndImportingGiveTheListBackAndRefuseAListOfAnotherShape()
        {
            string root = Driver.NewFolder("Sub A/", "Sub B/");
            DataTable folders = Driver.FoldersTable(Path.Combine(root, "Sub A"), Path.Combine(root, "Sub B"));
            folders.Rows[1]["ColumnFileNameTrim"] = "New B";
            string list = Path.Combine(root, "folders.lst");
            Driver.OnMessageBoxes();
            onPathDialog(list);
            run(new Funcs.ListExporting.Lord(), folders);

            onPathDialog(list);
            DataTable imported = run(new Funcs.ListImporting.Lord(), Driver.FoldersTable());
            Assert.Equal(new[] { "Sub A", "New B" }, column(imported, "ColumnFileNameTrim"));
            Assert.Equal(typeof(int), imported.Columns["ColumnFolderPathDepth"].DataType);
            Assert.Equal(folders.Rows[1]["ColumnFolderPathDepth"], imported.Rows[1]["ColumnFolderPathDepth"]);
            Assert.Equal("RenameFolder", imported.TableName);

            DataTable files = Driver.FilesTable(Path.Combine(root, "x.txt"));
            foreach (string content in new[] { "", "[{\"Name\":\"x\"}]" })
            {
                File.WriteAllText(list, content);
                onPathDialog(list);
                Assert.Same(files, run(new Funcs.ListImporting.Lord(), files));
                onPathDialog(list);
                Assert.Same(folders, run(new Funcs.ListImporting.Lord(), folders));
            }
        }

        [Fact]
        public void ListClearingEmptiesTheList()
        {
            DataTable table = run(new Funcs.ListClearing.Lord(), Driver.FilesTable("/a/x.txt", "/a/y.txt"));
            Assert.Equal(0, table.Rows.Count);
        }

        [Fact]
        public void DeleteFromNamesListRemovesExactlyTheSelectedRowsAndKeepsTheFiles()
        {
            string root = Driver.NewFolder("a.txt", "b.txt", "c.txt", "d.txt");
            string[] paths = Directory.GetFiles(root).OrderBy(f => f).ToArray();
            DataTable table = run(new Funcs.DeleteFromNamesList.Lord(), Driver.FilesTable(paths), 0, 2);
            Assert.Equal(new[] { "b.txt", "d.txt" }, column(table, "ColumnFileName"));
            Assert.All(paths, p => Assert.True(File.Exists(p)));
        }

        [Fact]
        public void DeleteFromComputerDeletesExactlyTheSelectedFilesOrFolders()
        {
            string root = Driver.NewFolder("a.txt", "b.txt", "c.txt", "d.txt", "F1/x.txt", "F2/", "F3/");
            string[] files = Directory.GetFiles(root).OrderBy(f => f).ToArray();
            onMessageBoxYes();
            DataTable table = run(new Funcs.DeleteFromComputer.Lord(), Driver.FilesTable(files), 0, 2);
            Assert.Equal(new[] { "b.txt", "d.txt" }, column(table, "ColumnFileName"));
            Assert.Equal(new[] { files[1], files[3] }, Directory.GetFiles(root).OrderBy(f => f));

            string[] folders = Directory.GetDirectories(root).OrderBy(f => f).ToArray();
            onMessageBoxYes();
            table = run(new Funcs.DeleteFromComputer.Lord(), Driver.FoldersTable(folders), 0, 1);
            Assert.Equal(new[] { "F3" }, column(table, "ColumnFileName"));
            Assert.Equal(new[] { folders[2] }, Directory.GetDirectories(root));
        }

        [Fact]
        public void CopyToClipboardCopiesTheSelectedFiles()
        {
            string root = Driver.NewFolder("a.txt", "b.txt", "c.txt");
            string[] paths = Directory.GetFiles(root).OrderBy(f => f).ToArray();
            run(new Funcs.CopyToClipboard.Lord(), Driver.FilesTable(paths), 0, 2);
            Assert.Equal(new[] { paths[0], paths[2] }, Clipboard.GetFileDropList().Cast<string>());
        }

        [Fact]
        public void OpenAndOpenPathHandTheSelectedPathToTheShell()
        {
            string root = Driver.NewFolder("a.txt", "b b.txt");
            string[] paths = Directory.GetFiles(root).OrderBy(f => f).ToArray();
            string log = Environment.GetEnvironmentVariable("SPIRIT_SHELL_LOG");
            File.Delete(log);
            run(new Funcs.Open.Lord(), Driver.FilesTable(paths), 1);
            run(new Funcs.OpenPath.Lord(), Driver.FilesTable(paths), 0);
            Thread.Sleep(500);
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
                Driver.Get<ListBox>(frm, "lstNames").SelectedIndex = 2;
                Driver.Get<Button>(frm, "btnUp").PerformClick();
                Driver.Get<Button>(frm, "btnOK").PerformClick();
            });
            DataTable table = run(new Funcs.DragNamesByOrder.Lord(), Driver.FilesTable(Path.Combine(root, "a.txt")));
            Assert.Equal(new[] { "a.txt", "c.txt", "b.txt" }, column(table, "ColumnFileNameTrim"));
        }

        [Fact]
        public void DragDropFilesSettingSavesTheChosenModeAndWhetherToShowOnDrop()
        {
            File.Delete(Path.Combine(Application.StartupPath, "config", typeof(Funcs.DragDropFilesSetting.ConfigInfo).FullName + ".json"));
            Driver.OnDialog<Funcs.DragDropFilesSetting.FrmCfg>(frm =>
            {
                CheckBox notShowing = Driver.Get<CheckBox>(frm, "chkShowingNextTime");
                Assert.True(notShowing.Checked);
                notShowing.Checked = false;
                Driver.Get<CheckBox>(frm, "rbtn_SelectedFiles").Checked = true;
                Driver.Get<Button>(frm, "btnSaveConfig").PerformClick();
            });
            run(new Funcs.DragDropFilesSetting.Lord(), Driver.FilesTable());
            var config = new Funcs.DragDropFilesSetting.ConfigInfo().Get();
            Assert.True(config.SelectedFiles);
            Assert.True(config.ShowingNextTime);
            Assert.False(config.NotShowingAgain);
        }
    }
}
