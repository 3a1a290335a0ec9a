using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Spirit.Funcs;
using Spirit.Utils.Common;
using Xunit;

namespace Spirit.Tests
{
    public class SharedPiecesTests
    {
        [Fact]
        public void ConfigsRoundTripPerTypeAndName()
        {
            // Starts from no saved BackgroundSetting files, so the first Get can only return the
            // defaults.
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "config"));
            foreach (string file in Directory.GetFiles(Path.Combine(Application.StartupPath, "config"), "Spirit.Funcs.BackgroundSetting.*"))
            {
                File.Delete(file);
            }
            // With no saved file, Get returns the ConfigInfo defaults, whose FileColor is
            // LightBlue.
            var defaults = CfgsHelper.Get(new Funcs.BackgroundSetting.ConfigInfo());
            Assert.Equal(Color.LightBlue.ToArgb(), defaults.FileColor.ToArgb());

            // Saving without a name and saving under "Spirit.Funcs.BackgroundSetting.Other" must
            // use separate files. Each read below expects its own colour, so one save overwriting
            // the other fails the test.
            new Funcs.BackgroundSetting.ConfigInfo { FileColor = Color.FromArgb(1, 2, 3) }.Save();
            CfgsHelper.Save(new Funcs.BackgroundSetting.ConfigInfo { FileColor = Color.Red }, "Spirit.Funcs.BackgroundSetting.Other");

            Assert.Equal(Color.FromArgb(1, 2, 3).ToArgb(), new Funcs.BackgroundSetting.ConfigInfo().Get().FileColor.ToArgb());
            Assert.Equal(Color.Red.ToArgb(), CfgsHelper.Get(new Funcs.BackgroundSetting.ConfigInfo(), "Spirit.Funcs.BackgroundSetting.Other").FileColor.ToArgb());
        }

        [Fact]
        public void StringTableGivesTheMainTableColumns()
        {
            Assert.Equal("KeyId", StringTable.Get(14094));
            Assert.Equal("ColumnPathFile", StringTable.Get(2410));
            Assert.Equal("ColumnFileName", StringTable.Get(1506));
            // Distinct ids may return the same column name.
            Assert.Equal("ColumnFileName", StringTable.Get(1526));
            Assert.Equal("ColumnFileNameTrim", StringTable.Get(498));
            Assert.Equal("ColumnFileNameTrim", StringTable.Get(1476));
            Assert.Equal("ColumnState", StringTable.Get(7380));
            Assert.Equal("ColumnFolderPathDepth", StringTable.Get(14192));
            Assert.Equal("", StringTable.Get(1));
        }

        [Fact]
        public void ColumnClickSortsTheTableByThatColumnAndTogglesOrder()
        {
            var table = new DataTable("RenameData");
            table.Columns.Add("ColumnFileName");
            table.Columns.Add("ColumnFileNameTrim");
            foreach (string name in new[] { "b", "c", "a" })
            {
                table.Rows.Add(name, name.ToUpper());
            }
            var listView = new ListView { VirtualMode = true, View = View.Details, VirtualListSize = 3 };
            listView.RetrieveVirtualItem += (s, e) => e.Item = new ListViewItem("x");
            listView.Columns.Add(new ColumnHeader { Name = "ColumnFileName" });
            listView.Columns.Add(new ColumnHeader { Name = "ColumnFileNameTrim" });

            // The first click on column 1 sorts ascending by that column.
            DataListViewHelper.SortByColumn(listView, new ColumnClickEventArgs(1), ref table);
            Assert.Equal(new[] { "A", "B", "C" }, new[] { table.Rows[0][1], table.Rows[1][1], table.Rows[2][1] });
            // A second click on the same column reverses the order. It is checked on column 0,
            // since each row keeps its two values together.
            DataListViewHelper.SortByColumn(listView, new ColumnClickEventArgs(1), ref table);
            Assert.Equal(new[] { "c", "b", "a" }, new[] { table.Rows[0][0], table.Rows[1][0], table.Rows[2][0] });
            // The table is passed by ref and may be replaced by the sort, so its name must carry
            // over.
            Assert.Equal("RenameData", table.TableName);
        }
    }
}
