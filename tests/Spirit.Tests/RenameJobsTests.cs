using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Spirit.Funcs;
using Spirit.Model;
using Spirit.Utils.Common;
using Xunit;

namespace Spirit.Tests
{
    /// <summary>
    /// 手动改名、重名检查、重名设置、执行修改、恢复原名、备份还原。
    /// </summary>
    public class RenameJobsTests
    {
        private static DataTable Run(FuncsLord lord, DataTable table, int selected = -1)
        {
            ListView listView = Driver.ListFor(table);
            // Reading Handle creates the list view's handle before the selection is made. A value
            // of -1 selects nothing.
            if (selected >= 0 && listView.Handle != IntPtr.Zero)
            {
                listView.SelectedIndices.Add(selected);
            }
            lord.Run(listView, new ToolStripStatusLabel(), ref table);
            return table;
        }

        private static void ResetConfig<T>()
        {
            // Each setting is stored as config/<full type name>.json under the startup path.
            // Removing that file brings back the defaults.
            File.Delete(Path.Combine(Application.StartupPath, "config", typeof(T).FullName + ".json"));
        }

        private static string[] Column(DataTable table, string column)
        {
            return table.Rows.Cast<DataRow>().Select(r => (string)r[column]).ToArray();
        }

        [Fact]
        public void ManualRenamingEditsTheNewNameOrOpensTheFile()
        {
            ResetConfig<Funcs.DoubleClickSetting.ConfigInfo>();
            string root = Driver.NewFolder("a.txt", "b.txt", "d/");
            DataTable files = Driver.FilesTable(Path.Combine(root, "a.txt"), Path.Combine(root, "b.txt"));
            Driver.OnDialog<Funcs.ManualRenaming.FrmEditFile>(f =>
            {
                // The padding is trimmed, so the row's new name becomes c.txt.
                Driver.Get<TextBox>(f, "txtNewName").Text = "  c.txt ";
                Driver.Get<Button>(f, "btnOK").PerformClick();
            });
            Run(FuncsFactory.Create("手动改名", RenameType.File), files, 1);
            Assert.Equal(new[] { "a.txt", "c.txt" }, Column(files, "ColumnFileNameTrim"));

            DataTable folders = Driver.FoldersTable(Path.Combine(root, "d"));
            Driver.OnDialog<Funcs.ManualRenaming.FrmEditFolder>(f =>
            {
                Driver.Get<TextBox>(f, "txtNewName").Text = "e";
                Driver.Get<Button>(f, "btnOK").PerformClick();
            });
            Run(FuncsFactory.Create("手动改名", RenameType.Folder), folders, 0);
            Assert.Equal("e", folders.Rows[0]["ColumnFileNameTrim"]);

            // With Open on and Edit off, Enter hands the file to the shell instead of the edit
            // window, and the new name stays a.txt.
            new Funcs.DoubleClickSetting.ConfigInfo { Open = true, Edit = false }.Save();
            try
            {
                Funcs.ManualRenaming.Lord.KeyboardEnterClick(files.Rows[0]);
                string log = Environment.GetEnvironmentVariable("SPIRIT_SHELL_LOG");
                // The shell command lands in the SPIRIT_SHELL_LOG file asynchronously. This polls
                // for at most 50 × 100 ms = 5 s.
                for (int i = 0; i < 50 && !(File.Exists(log) && File.ReadAllText(log).Contains(Path.Combine(root, "a.txt"))); i++)
                {
                    System.Threading.Thread.Sleep(100);
                }
                Assert.Contains(Path.Combine(root, "a.txt"), File.ReadAllText(log));
                Assert.Equal("a.txt", files.Rows[0]["ColumnFileNameTrim"]);
            }
            finally
            {
                ResetConfig<Funcs.DoubleClickSetting.ConfigInfo>();
            }
        }
    
        /// <summary>Runs the action, closing every message box it shows (and only those).</summary>
        private static void ClosingMessageBoxes(Action action)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // ToList copies the forms first, because closing a form changes OpenForms while it
                // is being enumerated.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                {
                    form.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // The timer is disposed once the action returns, so later message boxes are left
                // alone.
                timer.Dispose();
            }
        }

        /// <summary>Runs the action on the shown form of type T once it is ready (no dialog above it).</summary>
        private static void When<T>(Func<T, bool> ready, Action<T> action) where T : Form
        {
            Driver.OnDialog<T>(f =>
            {
                if (ready(f))
                {
                    action(f);
                }
                else
                {
                    // When the form is not ready, the action registers itself again for the next
                    // call from Driver.OnDialog.
                    When(ready, action);
                }
            });
        }

        private static void SetNewNames(DataTable table, params string[] names)
        {
            for (int i = 0; i < names.Length; i++)
            {
                // Rows are filled from index 0 on. Passing more names than there are rows throws.
                table.Rows[i]["ColumnFileNameTrim"] = names[i];
            }
        }

        /// <summary>执行修改，在警告窗口中按“是”。</summary>
        private static DataTable Execute(DataTable table)
        {
            Driver.OnDialog<Funcs.WarningForm.FrmRun>(f => Driver.Get<Button>(f, "btnYes").PerformClick());
            return Run(FuncsFactory.Create("执行修改", RenameType.File), table);
        }

        [Fact]
        public void DuplicateNameCheckMarksNewNamesThatMeetInOneFolder()
        {
            string root = Driver.NewFolder("a.txt", "b.txt", "c.txt");
            DataTable files = Driver.FilesTable(Path.Combine(root, "a.txt"), Path.Combine(root, "b.txt"), Path.Combine(root, "c.txt"));
            // x.txt and X.txt are marked as duplicates, so case is ignored. c.txt, which is its
            // own current name, is left unmarked.
            SetNewNames(files, "x.txt", "X.txt", "c.txt");
            ClosingMessageBoxes(() => Run(FuncsFactory.Create("重名检查", RenameType.File), files));
            Assert.Equal(new[] { "重名", "重名", "" }, Column(files, "ColumnState"));
        }

        [Fact]
        public void ExecuteRenamesFilesInListOrderAndReportsEachRow()
        {
            // The defaults are restored so that a taken name reports 文件已存在 instead of being
            // numbered.
            ResetConfig<Funcs.WarningForm.ConfigInfo>();
            ResetConfig<Funcs.NamesRepeatedSetting.ConfigInfo>();
            string root = Driver.NewFolder("a.txt", "b.txt", "c.txt", "d.txt", "e.txt");
            DataTable files = Driver.FilesTable(new[] { "a.txt", "b.txt", "c.txt", "d.txt", "e.txt" }.Select(n => Path.Combine(root, n)).ToArray());
            // Rows run in list order: a→x works, and b→a works because a is already gone. c→x then
            // finds x taken, d→d is unchanged, and e→f/e.txt fails because folder f does not
            // exist.
            SetNewNames(files, "x.txt", "a.txt", "x.txt", "d.txt", "f/e.txt");
            files = Execute(files);

            string[] states = Column(files, "ColumnState");
            Assert.Equal(new[] { "已重命名", "已重命名", "文件已存在", "原来与改变为一样" }, states.Take(4));
            Assert.StartsWith("重命名失败，错误：", states[4]);
            // ColumnFileName changes only for rows that were actually renamed.
            Assert.Equal(new[] { "x.txt", "a.txt", "c.txt", "d.txt", "e.txt" }, Column(files, "ColumnFileName"));
            Assert.Equal(Path.Combine(root, "a.txt"), files.Rows[1]["ColumnPathFile"]);
            // KeyId is the lower-cased full path.
            Assert.Equal(Path.Combine(root, "a.txt").ToLower(), files.Rows[1]["KeyId"]);
            Assert.Equal("RenameData", files.TableName);
            // The file contents show which original file now holds each name.
            Assert.Equal("a.txt", File.ReadAllText(Path.Combine(root, "x.txt")));
            Assert.Equal("b.txt", File.ReadAllText(Path.Combine(root, "a.txt")));
            Assert.False(File.Exists(Path.Combine(root, "b.txt")));
        }

        [Fact]
        public void ExecuteRenamesDeepestFoldersFirstAndMovesTheirPaths()
        {
            ResetConfig<Funcs.WarningForm.ConfigInfo>();
            string root = Driver.NewFolder("a/b/c.txt");
            // The parent is listed first, yet the child must be renamed first. Its stored path
            // then follows the parent's move to root/A/B.
            DataTable folders = Driver.FoldersTable(Path.Combine(root, "a"), Path.Combine(root, "a", "b"));
            SetNewNames(folders, "A", "B");
            folders = Execute(folders);

            Assert.Equal(new[] { "已重命名", "已重命名" }, Column(folders, "ColumnState"));
            Assert.Equal(new[] { Path.Combine(root, "A"), Path.Combine(root, "A", "B") }, Column(folders, "ColumnPathFile"));
            Assert.True(File.Exists(Path.Combine(root, "A", "B", "c.txt")));
            Assert.Equal(new[] { "KeyId", "ColumnPathFile", "ColumnFileName", "ColumnFileNameTrim", "ColumnState", "ColumnFolderPathDepth", "ColumnPathDepth" },
                folders.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        }

        [Fact]
        public void NamesRepeatedSettingNumbersTheNamesExecuteFindsTaken()
        {
            ResetConfig<Funcs.WarningForm.ConfigInfo>();
            DialogResult refused = DialogResult.OK;
            Driver.OnDialog<Funcs.NamesRepeatedSetting.FrmCfg>(f =>
            {
                Driver.Get<RadioButton>(f, "rbAddNumber").Checked = true;
                // The pattern "(n)" is refused and the dialog stays open with DialogResult None.
                // "(*)" is then accepted.
                Driver.Get<TextBox>(f, "tbPattern").Text = "(n)";
                Driver.Get<Button>(f, "btnOK").PerformClick();
                refused = f.DialogResult;
                Driver.Get<TextBox>(f, "tbPattern").Text = "(*)";
                Driver.Get<Button>(f, "btnOK").PerformClick();
            });
            ClosingMessageBoxes(() => Run(FuncsFactory.Create("重名设置", RenameType.File), new DataTable("RenameData")));
            Assert.Equal(DialogResult.None, refused);
            try
            {
                // a.txt and a(1).txt are both taken, so b renamed to a.txt becomes a(2).txt.
                // Folder y renamed to x becomes x(1).
                string root = Driver.NewFolder("a.txt", "a(1).txt", "b.txt", "x/", "y/");
                DataTable files = Driver.FilesTable(Path.Combine(root, "b.txt"));
                SetNewNames(files, "a.txt");
                files = Execute(files);
                Assert.Equal("a(2).txt", files.Rows[0]["ColumnFileName"]);

                DataTable folders = Driver.FoldersTable(Path.Combine(root, "y"));
                SetNewNames(folders, "x");
                folders = Execute(folders);
                Assert.Equal("x(1)", folders.Rows[0]["ColumnFileName"]);
                Assert.True(Directory.Exists(Path.Combine(root, "x(1)")));
            }
            finally
            {
                ResetConfig<Funcs.NamesRepeatedSetting.ConfigInfo>();
            }
        }

        [Fact]
        public void ResetNamesPutsTheCurrentNamesBack()
        {
            string root = Driver.NewFolder("a.txt", "b.txt");
            DataTable files = Driver.FilesTable(Path.Combine(root, "a.txt"), Path.Combine(root, "b.txt"));
            SetNewNames(files, "x.txt", "y.txt");
            // The current names in ColumnFileName are copied back over the new names.
            Run(FuncsFactory.Create("恢复原名", RenameType.File), files);
            Assert.Equal(new[] { "a.txt", "b.txt" }, Column(files, "ColumnFileNameTrim"));
        }

        [Fact]
        public void BackupKeepsTheNamesWithTheFilesAndRestoresThemAfterARename()
        {
            string root = Driver.NewFolder("a.txt", "b.txt");
            List<string> messages = Driver.OnMessageBoxes();
            // opens 备份还原 on the files, clicks the button; gives the 备份 column before and after the click
            string[][] Window(string button, params string[] names)
            {
                var columns = new string[2][];
                // The window's list fills after it is shown, so the action waits until it holds
                // one item per name.
                When<Funcs.Backup.FrmMain>(f => Driver.Get<ListView>(f, "listView").Items.Count == names.Length, f =>
                {
                    ListView list = Driver.Get<ListView>(f, "listView");
                    columns[0] = list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
                    Driver.Get<Button>(f, button).PerformClick();
                    columns[1] = list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
                    Driver.Get<Button>(f, "btnClose").PerformClick();
                });
                Run(FuncsFactory.Create("备份还原", RenameType.File), Driver.FilesTable(names.Select(n => Path.Combine(root, n)).ToArray()));
                return columns;
            }

            Assert.Equal(new[] { "a.txt", "b.txt" }, Window("btnBackup", "a.txt", "b.txt")[1]);
            Assert.Contains(messages, m => m.Contains("备份成功 2 个，失败 0 个"));
            Assert.DoesNotContain(messages, m => m.Contains("文件不存在"));

            // The files are renamed outside the program. The backup must still find them and show
            // their old names.
            File.Move(Path.Combine(root, "a.txt"), Path.Combine(root, "x.txt"));
            File.Move(Path.Combine(root, "b.txt"), Path.Combine(root, "y.txt"));
            Assert.Equal(new[] { "a.txt", "b.txt" }, Window("btnRestore", "x.txt", "y.txt")[0]);
            Assert.Equal(new[] { "a.txt", "b.txt" }, Directory.GetFiles(root).Select(Path.GetFileName).OrderBy(n => n));

            Window("btnClear", "a.txt", "b.txt");
            // After btnClear, reopening the window shows an empty column.
            Assert.Equal(new[] { "", "" }, Window("btnClose", "a.txt", "b.txt")[0]);
        }
    }
}
