using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Spirit.Funcs;
using Spirit.Model;
using Xunit;

namespace Spirit.Tests
{
    /// <summary>
    /// 字符类功能（issue 5 第二部分）：每个功能从它的 Lord 跑一遍主表
    /// </summary>
    public class CharacterJobsBTests
    {
        private static DataTable files(params string[] names)
        {
            string root = Driver.NewFolder(names);
            return Driver.FilesTable(names.Select(n => Path.Combine(root, n)).ToArray());
        }

        private static string[] run(FuncsLord lord, ref DataTable table)
        {
            lord.Run(Driver.ListFor(table), new ToolStripStatusLabel(), ref table);
            return newNames(table);
        }

        private static string[] newNames(DataTable table)
        {
            return table.Rows.Cast<DataRow>().Select(r => (string)r["ColumnFileNameTrim"]).ToArray();
        }

        private static void click(ToolStripItem toolButton, string text)
        {
            ((ToolStripDropDownItem)toolButton).DropDownItems.Cast<ToolStripItem>().First(i => i.Text == text).PerformClick();
        }

        /// <summary>关掉测试期间弹出的消息框；用完即停，不留给别的测试</summary>
        private static Timer closeMessageBoxes()
        {
            // Closing a form changes Application.OpenForms, so the matches are copied with ToList
            // before any is closed.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                {
                    form.Close();
                }
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void CharactersInvalidRemovesFileNameCharsFromFiles()
        {
            DataTable table = files("第一章12.txt", "abc");
            // A file on disk cannot hold "/", so the bad character is put only into the new name
            // in the table.
            table.Rows[0]["ColumnFileNameTrim"] = "第一/章12.txt";
            using (closeMessageBoxes())
            {
                // Only the "/" is removed, and "abc" with nothing invalid stays as it is.
                Assert.Equal(new[] { "第一章12.txt", "abc" }, run(FuncsFactory.Create("一键删除无效字符", RenameType.File), ref table));
            }
        }

        [Fact]
        public void CharactersReverseKeepsTheExtensionOfFilesOnly()
        {
            DataTable table = files("第一章12.txt", "abc");
            // A file keeps its extension, so "第一章12.txt" gives "21章一第.txt", while the folder
            // "ab.cd" is reversed whole to "dc.ba".
            Assert.Equal(new[] { "21章一第.txt", "cba" }, run(FuncsFactory.Create("字符反转", RenameType.File), ref table));
            DataTable folders = Driver.FoldersTable(Path.Combine(Driver.NewFolder("ab.cd/"), "ab.cd"));
            Assert.Equal(new[] { "dc.ba" }, run(FuncsFactory.Create("字符反转", RenameType.Folder), ref folders));
        }

        [Fact]
        public void CharactersRearrangePutsTheChosenRunsInThePattern()
        {
            DataTable table = files("第一章1abc22.txt", "x9y");
            Driver.OnDialog<Funcs.CharactersRearrange.FrmCfg>(f =>
            {
                // A name without a run adds nothing in its place, so "x9y", with no second digit
                // run and no Chinese, starts with "-".
                Driver.Get<TextBox>(f, "txtPattern").Text = "{<d2>}{<h>}-{<w>}{}";
                Driver.Get<Button>(f, "btnOK").PerformClick();
            });
            Assert.Equal(new[] { "22第一章-abc第一章.txt", "-xx" }, Driver.ThreadChecked(() => run(FuncsFactory.Create("字符重排", RenameType.File), ref table)));
        }

        [Fact]
        public void CharactersQuickExchangeSwapsTheTwoRunsFromTheToolbar()
        {
            DataTable table = files("第一章12.txt", "abc12", "12abc");
            var lord = FuncsFactory.Create("快速交换字符", RenameType.File);
            ToolStripItem button = lord.GetToolButton();
            // The menu items work on the table of the last Run, so Run must come before the
            // clicks.
            run(lord, ref table);
            // Each swap touches only names of its own pattern: "第一章12.txt" gives "12第一章.txt",
            // "abc12" gives "12abc", and "12abc" is already digits first.
            click(button, "汉字数字 → 数字汉字");
            click(button, "字母数字 → 数字字母");
            Assert.Equal(new[] { "12第一章.txt", "12abc", "12abc" }, newNames(table));
        }

        [Fact]
        public void PrefixSuffixGoesAroundTheNameBeforeTheExtension()
        {
            DataTable table = files("第一章12.txt", "abc");
            bool refused = false;
            Driver.OnDialog<Funcs.PrefixSuffix.FrmCfg>(f =>
            {
                Driver.Get<TextBox>(f, "txtPrefix").Text = "";
                Driver.Get<TextBox>(f, "txtSuffix").Text = "";
                Driver.Get<Button>(f, "btnOK").PerformClick();
                // With both boxes empty, OK leaves the dialog open (DialogResult stays None), and
                // the second press goes through.
                refused = f.DialogResult == DialogResult.None;
                Driver.Get<TextBox>(f, "txtPrefix").Text = "新_";
                Driver.Get<TextBox>(f, "txtSuffix").Text = "_v2";
                Driver.Get<Button>(f, "btnOK").PerformClick();
            });
            using (closeMessageBoxes())
            {
                Assert.Equal(new[] { "新_第一章12_v2.txt", "新_abc_v2" }, run(FuncsFactory.Create("前缀后缀", RenameType.File), ref table));
            }
            Assert.True(refused);
        }

        [Fact]
        public void SeparatorRenamingReplacesEachRunOfSeparators()
        {
            // Every character of txtOld counts as a separator and a run of them becomes one "-",
            // so "第一 章__12" gives "第一-章-12", and the extension "t_t" is kept.
            DataTable table = files("第一 章__12.t_t", "abc_DEF");
            bool refused = false;
            Driver.OnDialog<Funcs.SeparatorRenaming.FrmCfg>(f =>
            {
                Driver.Get<TextBox>(f, "txtOld").Text = "";
                Driver.Get<Button>(f, "btnOK").PerformClick();
                refused = f.DialogResult == DialogResult.None;
                Driver.Get<TextBox>(f, "txtOld").Text = "_ ";
                Driver.Get<TextBox>(f, "txtNew").Text = "-";
                Driver.Get<Button>(f, "btnOK").PerformClick();
            });
            using (closeMessageBoxes())
            {
                Assert.Equal(new[] { "第一-章-12.t_t", "abc-DEF" }, run(FuncsFactory.Create("分隔符改名", RenameType.File), ref table));
            }
            Assert.True(refused);
        }

        [Fact]
        public void IntervalInsertionInsertsBetweenGroupsOfTheName()
        {
            DataTable table = files("第一章12.txt", "abcde");
            bool refused = false;
            Driver.OnDialog<Funcs.IntervalInsertion.FrmCfg>(f =>
            {
                // An interval of 0 is refused.
                Driver.Get<TextBox>(f, "txbInterval").Text = "0";
                Driver.Get<TextBox>(f, "txbInsert").Text = "-";
                Driver.Get<Button>(f, "btnOK").PerformClick();
                refused = f.DialogResult == DialogResult.None;
                Driver.Get<TextBox>(f, "txbInterval").Text = "2";
                Driver.Get<Button>(f, "btnOK").PerformClick();
            });
            using (closeMessageBoxes())
            {
                // With interval 2 nothing is added after the last group: "abcde" gives "ab-cd-e"
                // and "第一章12" gives "第一-章1-2".
                Assert.Equal(new[] { "第一-章1-2.txt", "ab-cd-e" }, Driver.ThreadChecked(() => run(FuncsFactory.Create("间隔插入字符", RenameType.File), ref table)));
            }
            Assert.True(refused);
        }

        [Fact]
        public void FirstLetterChangingWorksFromTheToolbar()
        {
            DataTable table = files("hello.txt", "abc_DEF", "第一章12.txt");
            var lord = FuncsFactory.Create("首字符大小写", RenameType.File);
            ToolStripItem button = lord.GetToolButton();
            run(lord, ref table);
            click(button, "首字符大写");
            // Chinese has no case, so "第一章12.txt" is unchanged.
            Assert.Equal(new[] { "Hello.txt", "Abc_DEF", "第一章12.txt" }, newNames(table));
        }

        [Fact]
        public void UppercaseLowercaseCasesNameAndExtensionOfFiles()
        {
            DataTable table = files("Hello.TXT", "abc_DEF", "第一章12.txt");
            Driver.OnDialog<Funcs.UppercaseLowercase.Files.FrmCfg>(f =>
            {
                // The name goes to upper case and the extension to lower case: "Hello.TXT" gives
                // "HELLO.txt".
                Driver.Get<RadioButton>(f, "rbtnFUppercase").Checked = true;
                Driver.Get<RadioButton>(f, "rbtnELowercase").Checked = true;
                Driver.Get<Button>(f, "btnOK").PerformClick();
            });
            Assert.Equal(new[] { "HELLO.txt", "ABC_DEF", "第一章12.txt" }, Driver.ThreadChecked(() => run(FuncsFactory.Create("大写小写", RenameType.File), ref table)));
            DataTable folders = Driver.FoldersTable(Path.Combine(Driver.NewFolder("ab Cd/"), "ab Cd"));
            Driver.OnDialog<Funcs.UppercaseLowercase.Folders.FrmCfg>(f =>
            {
                f.rbtnFUppercase.Checked = true;
                // The folder dialog's button is "btnOk", not "btnOK" as on the file dialog.
                Driver.Get<Button>(f, "btnOk").PerformClick();
            });
            Assert.Equal(new[] { "AB CD" }, Driver.ThreadChecked(() => run(FuncsFactory.Create("大写小写", RenameType.Folder), ref folders)));
        }

        [Fact]
        public void ExtentionChangesTheChosenExtensionOnly()
        {
            DataTable table = files("第一章12.txt", "abc", "x.TXT", "y.doc");
            Driver.OnDialog<Funcs.Extention.FrmCfg>(f =>
            {
                // Only the extension named in txtOldExt changes, matched regardless of case:
                // "x.TXT" gives "x.md", while "y.doc" and "abc" stay.
                f.rbtnOne.Checked = true;
                f.txtOldExt.Text = "txt";
                f.txtNewExt.Text = "md";
                Driver.Get<Button>(f, "btnSure").PerformClick();
            });
            Assert.Equal(new[] { "第一章12.md", "abc", "x.md", "y.doc" }, Driver.ThreadChecked(() => run(FuncsFactory.Create("扩展名称", RenameType.File), ref table)));
        }
    }
}
