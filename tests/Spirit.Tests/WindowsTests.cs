using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Spirit.Forms;
using Spirit.Funcs;
using Spirit.Model;
using Xunit;

namespace Spirit.Tests
{
    public class WindowsTests
    {
        [Fact]
        public void FilesWindowBuildsEveryListedFunctionIntoItsToolbarAndContextMenu()
        {
            check(new FrmRenameFiles(), RenameType.File, "RenameFileToolButtons.xml", "config/CFM.xml");
        }

        [Fact]
        public void FoldersWindowBuildsEveryListedFunctionIntoItsToolbarAndContextMenu()
        {
            check(new FrmRenameFolders(), RenameType.Folder, "RenameFolderToolButtons.xml", "config/contextMenuButtonPath.xml");
        }

        /// <summary>Shows the window as Main does (the first-use tip already declined) and compares its items with the lists.</summary>
        private static void check(FrmRename window, RenameType type, string toolbarFile, string menuFile)
        {
            // Sets the state where the first-use tip was already declined before showing the
            // window.
            File.WriteAllText(Path.Combine(Application.StartupPath, "FirstUsingTip.txt"), "");
            window.Show();
            try
            {
                expect(names(toolbarFile), Driver.Get<ToolStrip>(window, "toolStrip").Items, type);
                expect(names(menuFile), Driver.Get<ContextMenuStrip>(window, "contextMenu").Items, type);
            }
            finally
            {
                // Hiding in finally keeps a failed assertion from leaving the window shown.
                window.Hide();
            }
        }

        private static List<string> names(string file)
        {
            // Each name element becomes one expected item, in document order, trimmed before
            // matching.
            return XDocument.Load(Path.Combine(Application.StartupPath, file)).Descendants("name").Select(e => e.Value.Trim()).ToList();
        }

        private static void expect(List<string> names, ToolStripItemCollection items, RenameType type)
        {
            // Counts must match, so an extra or missing item fails even when the rest line up.
            Assert.Equal(names.Count, items.Count);
            for (int i = 0; i < names.Count; i++)
            {
                // "----" expects a separator at that position.
                if (names[i] == "----")
                {
                    Assert.IsType<ToolStripSeparator>(items[i]);
                    continue;
                }
                Assert.False(items[i] is ToolStripSeparator, names[i]);
                // The Tag must be exactly the type FuncsFactory creates for this name and window
                // type.
                Assert.IsType(FuncsFactory.Create(names[i], type).GetType(), items[i].Tag);
            }
        }
    }
}
