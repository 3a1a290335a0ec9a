using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Spirit.Funcs;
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
            listView.RetrieveVirtualItem += (s, e) => e.Item = new ListViewItem(table.Rows[e.ItemIndex]["ColumnFileName"].ToString()) { Tag = table.Rows[e.ItemIndex] };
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
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
                if (form == null)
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

            List<string> messages = Driver.OnMessageBoxes();
            onPathDialog(Path.Combine(root, "Empty"));
            table = run(new Funcs.AddTopFolders.Lord(), table);
            Assert.Equal(3, table.Rows.Count);
            Assert.Contains(messages, m => m.Contains("没有子文件夹"));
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
    }
}
