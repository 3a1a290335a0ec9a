using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Spirit.Tests
{
    /// <summary>
    /// Test helpers: folders of made files, the main tables, and answering modal dialogs as a user would.
    /// </summary>
    internal static class Driver
    {
        /// <summary>A new folder under the output folder holding the given files ("x/" makes a folder).</summary>
        public static string NewFolder(params string[] names)
        {
            // Each call gets its own folder, named by the first 8 hex digits of a new Guid under
            // "work" in the output folder, so tests never see each other's files.
            string root = Path.Combine(Application.StartupPath, "work", Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(root);
            foreach (string name in names)
            {
                string path = Path.Combine(root, name.TrimEnd('/'));
                // A name ending in "/" makes that folder. Any other name makes its parent first,
                // so "a/b/c.txt" also creates a and a/b.
                Directory.CreateDirectory(name.EndsWith("/") ? path : Path.GetDirectoryName(path));
                if (!name.EndsWith("/"))
                {
                    // Each file holds its own relative name as its text, so a copy can later be
                    // traced to its source by content.
                    File.WriteAllText(path, name);
                }
            }
            return root;
        }

        /// <summary>The files window's table ("RenameData") holding the given paths, filled by the window itself.</summary>
        public static DataTable FilesTable(params string[] paths)
        {
            // The subclass exists only to reach addToListView and _dataTable, so the table is
            // filled exactly as the window fills it.
            return new FilesWindow().Add(paths);
        }

        /// <summary>The folders window's table ("RenameFolder") holding the given paths, filled by the window itself.</summary>
        public static DataTable FoldersTable(params string[] paths)
        {
            return new FoldersWindow().Add(paths);
        }

        internal class FilesWindow : Spirit.Forms.FrmRenameFiles
        {
            public DataTable Add(params string[] paths)
            {
                addToListView(paths);
                return _dataTable;
            }
        }

        private class FoldersWindow : Spirit.Forms.FrmRenameFolders
        {
            public DataTable Add(string[] paths)
            {
                addToListView(paths);
                return _dataTable;
            }
        }

        /// <summary>A ListView and status label as the windows hand them to a function.</summary>
        public static ListView ListFor(DataTable table)
        {
            // The list size is fixed at the row count when the view is made; rows added to the
            // table later are not listed.
            var listView = new ListView { VirtualMode = true, View = View.Details, VirtualListSize = table.Rows.Count };
            listView.RetrieveVirtualItem += (s, e) => e.Item = new ListViewItem((string)table.Rows[e.ItemIndex]["ColumnFileName"]) { Tag = table.Rows[e.ItemIndex] };
            return listView;
        }

        /// <summary>Runs the action on the next shown form of type T (e.g. fill it in and press OK), while a modal dialog waits.</summary>
        public static void OnDialog<T>(Action<T> action) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null)
                {
                    return;
                }
                // The timer is stopped and disposed before the action runs. The action may pump
                // messages (clicks, nested dialogs), and a later tick would otherwise run it a
                // second time.
                timer.Stop();
                timer.Dispose();
                action(form);
            };
            timer.Start();
        }

        private static Timer _messageBoxes;

        /// <summary>Closes every message box shown from now on (until the next call) and records its text.</summary>
        public static List<string> OnMessageBoxes()
        {
            var texts = new List<string>();
            // Only one box-closing timer from this helper runs at a time. The list an earlier call
            // returned stops growing.
            _messageBoxes?.Dispose();
            var timer = _messageBoxes = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // ToList comes before Close, because closing a form changes OpenForms during the
                // loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                {
                    // The record is the texts of the box's controls plus its msgbox_text field,
                    // taken as "" when the box has no such field.
                    texts.Add(string.Join(" ", form.Controls.Cast<Control>().Select(c => c.Text).Concat(new[] { Get<string>(form, "msgbox_text") ?? "" })));
                    form.Close();
                }
            };
            timer.Start();
            return texts;
        }

        /// <summary>Runs the action with WinForms' cross-thread check on, as under a debugger: a worker that touches a control throws.</summary>
        public static T ThreadChecked<T>(Func<T> action)
        {
            // This is a process-wide static. It is set back to false in finally, even when the
            // action throws. Tests run one at a time (see the assembly attribute), so no other
            // test sees it on.
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                return action();
            }
            finally
            {
                Control.CheckForIllegalCrossThreadCalls = false;
            }
        }

        /// <summary>A field (usually a control) of a form, by name.</summary>
        public static T Get<T>(object owner, string name)
        {
            // Base types are walked because GetField with NonPublic does not return private fields
            // declared on a base class. A name found nowhere gives default(T), not an error.
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
            return default(T);
        }
    }
}
