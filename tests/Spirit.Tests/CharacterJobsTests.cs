using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Spirit.Funcs;
using Spirit.Model;
using Xunit;

namespace Spirit.Tests
{
    /// <summary>
    /// 字符类功能：替换、插入、删除、增强删除、快速删除、快速保留、中间替换、批量删除替换
    /// </summary>
    public class CharacterJobsTests
    {
        /// <summary>
        /// The names hold Chinese, a space, a name with no extension, brackets and digits, which
        /// the functions below act on.
        /// </summary>
        private static readonly string[] Names = { "报告 a.txt", "Read me", "A版[初稿]-2024.md" };

        private static DataTable Files(params string[] names)
        {
            string root = Driver.NewFolder(names);
            return Driver.FilesTable(names.Select(n => Path.Combine(root, n)).ToArray());
        }

        private static string[] Run(FuncsLord lord, DataTable table)
        {
            lord.Run(Driver.ListFor(table), new ToolStripStatusLabel(), ref table);
            return table.Rows.Cast<DataRow>().Select(r => (string)r["ColumnFileNameTrim"]).ToArray();
        }

        private static void Set(Form form, string name, string text)
        {
            Driver.Get<TextBox>(form, name).Text = text;
        }

        private static void Check(Form form, string name, bool value)
        {
            Driver.Get<CheckBox>(form, name).Checked = value;
        }

        private static void Click(Form form, string name)
        {
            Driver.Get<Button>(form, name).PerformClick();
        }

        /// <summary>按下确定，关掉随之而来的提示框，返回窗口是否因输入有误而留着</summary>
        private static bool Refused(Form form, string name)
        {
            // A message box is modal, and its message loop lets this timer tick while Click is
            // still waiting; the timer is dropped right after.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                {
                    box.Close();
                }
            };
            timer.Start();
            Click(form, name);
            timer.Dispose();
            return form.DialogResult == DialogResult.None;
        }

        [Fact]
        public void ReplaceChangesTheNamePart()
        {
            Driver.OnDialog<Funcs.CharactersReplace.FrmCfg>(f =>
            {
                // With case ignored, "A" also matches "a": "Read me" gives "Re乙d me".
                Set(f, "txtFind", "A");
                Set(f, "txtReplace", "乙");
                Check(f, "chbCase", false);
                Check(f, "chbRegex", false);
                Click(f, "btnOK");
            });
            Assert.Equal(new[] { "报告 乙.txt", "Re乙d me", "乙版[初稿]-2024.md" }, Driver.ThreadChecked(() => Run(FuncsFactory.Create("替换字符", RenameType.File), Files(Names))));
        }

        /// <summary>关掉运行中的进度窗口：工作线程被中止后不再碰已销毁的窗口，程序不退出，列表保持原样</summary>
        [Fact]
        public void ReplaceKeepsTheListWhenItsRunWindowIsClosedMidRun()
        {
            // 5000 names make the run last long enough for the window to be closed before it ends.
            string[] names = Enumerable.Range(0, 5000).Select(i => "A" + i + ".txt").ToArray();
            Driver.OnDialog<Funcs.CharactersReplace.FrmCfg>(f =>
            {
                Set(f, "txtFind", "A");
                Set(f, "txtReplace", "乙");
                Click(f, "btnOK");
            });
            Form run = null;
            Driver.OnDialog<Funcs.CharactersReplace.FrmRun>(f => (run = f).Close());
            // Every name still starts with "A", so the closed run left the list unchanged.
            Assert.All(Run(FuncsFactory.Create("替换字符", RenameType.File), Files(names)), name => Assert.StartsWith("A", name));
            // Messages are pumped until thRun has ended, so the test does not finish while the
            // worker still runs.
            while (Driver.Get<System.Threading.Thread>(run, "thRun").IsAlive)
            {
                Application.DoEvents();
            }
        }

        [Fact]
        public void InsertPutsTextAfterNCharactersAndAsksForAMissingPosition()
        {
            bool refused = false;
            Driver.OnDialog<Funcs.CharactersInsert.FrmCfg>(f =>
            {
                Driver.Get<RadioButton>(f, "rbtnFront").Checked = true;
                Set(f, "txtIndexFront", "");
                Set(f, "txtContentFront", "_新");
                refused = Refused(f, "btnOK");
                Set(f, "txtIndexFront", "2");
                Click(f, "btnOK");
            });
            // Position 2 puts the text after the first two characters of the name: "Read me" gives
            // "Re_新ad me".
            Assert.Equal(new[] { "报告_新 a.txt", "Re_新ad me", "A版_新[初稿]-2024.md" }, Driver.ThreadChecked(() => Run(FuncsFactory.Create("插入字符", RenameType.File), Files(Names))));
            Assert.True(refused);
        }

        [Fact]
        public void DeleteRemovesCountCharactersFromTheBackAndAsksForAMissingCount()
        {
            bool refused = false;
            Driver.OnDialog<Funcs.CharactersDelete.FrmCfg>(f =>
            {
                Driver.Get<RadioButton>(f, "rbtnBack").Checked = true;
                Set(f, "txtIndexBack", "1");
                Set(f, "txtCountBack", "");
                refused = Refused(f, "btnOK");
                Set(f, "txtCountBack", "2");
                Click(f, "btnOK");
            });
            // From the back, index 1 skips the last character and count 2 removes the two before
            // it: "Read me" gives "Reade" and "-2024" gives "-24".
            Assert.Equal(new[] { "报a.txt", "Reade", "A版[初稿]-24.md" }, Driver.ThreadChecked(() => Run(FuncsFactory.Create("删除字符", RenameType.File), Files(Names))));
            Assert.True(refused);
        }

        [Fact]
        public void DeletePlusDeletesBeforeTheKeyAndRefusesAnEmptyKey()
        {
            bool refused = false;
            Driver.OnDialog<Funcs.CharactersDeletePlus.FrmCfg>(f =>
            {
                Set(f, "txtStr", "");
                refused = Refused(f, "btnOK");
                Set(f, "txtStr", "]");
                Driver.Get<RadioButton>(f, "rbtnFront").Checked = true;
                // An empty count together with chbDelSelf removes everything up to and including
                // "]": "A版[初稿]-2024" gives "-2024", and names without "]" stay.
                Set(f, "txtFrontCount", "");
                Check(f, "chbDelSelf", true);
                Click(f, "btnOK");
            });
            Assert.Equal(new[] { "报告 a.txt", "Read me", "-2024.md" }, Driver.ThreadChecked(() => Run(FuncsFactory.Create("增强删除字符", RenameType.File), Files(Names))));
            Assert.True(refused);
        }

        [Theory]
        [InlineData(true, null, true, "cd-ef")]
        [InlineData(true, null, false, "-cd-ef")]
        [InlineData(true, 1, true, "acd-ef")]
        [InlineData(true, 1, false, "a-cd-ef")]
        [InlineData(false, null, true, "ab")]
        [InlineData(false, null, false, "ab-")]
        [InlineData(false, 1, true, "abf")]
        [InlineData(false, 1, false, "ab-f")]
        public void DeletePlusKeepsTheRightSideOfTheKey(bool front, int? count, bool delSelf, string expected)
        {
            var cfg = new Funcs.CharactersDeletePlus.ConfigInfo { Str = "-", IsFront = front, IsBack = !front, FrontCount = count, BackCount = count, DelSelf = delSelf };
            // The rules are private static methods reached by name, so renaming DelBefore or
            // DelAfter makes rule null here.
            MethodInfo rule = typeof(Funcs.CharactersDeletePlus.FrmRun).GetMethod(front ? "DelBefore" : "DelAfter", BindingFlags.NonPublic | BindingFlags.Static);
            // Only the first "-" is used: front with count 1 and DelSelf gives "acd-ef", back with
            // count 1 without DelSelf gives "ab-f".
            Assert.Equal(expected, rule.Invoke(null, new object[] { cfg, "ab-cd-ef", "-" }));
        }

        [Fact]
        public void QuickDeleteToolButtonDeletesDigits()
        {
            var lord = FuncsFactory.Create("快速删除", RenameType.File);
            var button = (ToolStripDropDownButton)lord.GetToolButton();
            Assert.Equal("快速删除", button.Text);
            var table = Files(Names);
            Run(lord, table);
            var digits = button.DropDownItems.Cast<ToolStripMenuItem>().First(i => i.Text == "数字");
            digits.DropDownItems[0].PerformClick();
            // The first item under "数字" removes every digit: "-2024" gives "-".
            Assert.Equal(new[] { "报告 a.txt", "Read me", "A版[初稿]-.md" }, table.Rows.Cast<DataRow>().Select(r => (string)r["ColumnFileNameTrim"]));
        }

        [Fact]
        public void QuickKeepKeepsChineseAndLettersAndAsksForCustomCharacters()
        {
            bool refused = false;
            Driver.OnDialog<Funcs.CharactersQuickKeep.FrmCfg>(f =>
            {
                foreach (var box in new[] { "cbchinese", "cbletter", "cbcustom" })
                {
                    Driver.Get<CheckBox>(f, box).Checked = true;
                }
                Driver.Get<CheckBox>(f, "cbdight").Checked = Driver.Get<CheckBox>(f, "cbspace").Checked = false;
                Set(f, "txtextra", " ");
                // Custom text of only a space is refused.
                refused = Refused(f, "btnOK");
                Set(f, "txtextra", "[]");
                Click(f, "btnOK");
            });
            // Digits and spaces are not kept, so "Read me" gives "Readme" and "A版[初稿]-2024" gives
            // "A版[初稿]".
            Assert.Equal(new[] { "报告a.txt", "Readme", "A版[初稿].md" }, Driver.ThreadChecked(() => Run(FuncsFactory.Create("快速保留字符", RenameType.File), Files(Names))));
            Assert.True(refused);

            Driver.OnDialog<Funcs.CharactersQuickKeep.FrmCfg>(f =>
            {
                foreach (var box in new[] { "cbchinese", "cbletter", "cbdight", "cbspace", "cbcustom" })
                {
                    Driver.Get<CheckBox>(f, box).Checked = false;
                }
                Click(f, "btnOK");
            });
            DataTable table = Files(Names), kept = table;
            var messages = Driver.OnMessageBoxes();
            // With every kind unchecked, Run leaves the same table in place and only shows a
            // message.
            Assert.Same(kept, Driver.ThreadChecked(() =>
            {
                FuncsFactory.Create("快速保留字符", RenameType.File).Run(Driver.ListFor(table), new ToolStripStatusLabel(), ref table);
                return table;
            }));
            Assert.NotEmpty(messages);
        }

        [Fact]
        public void MidReplaceReplacesFromStartToEndAndAsksForAnEnd()
        {
            bool refused = false;
            Driver.OnDialog<Funcs.CharactersMidReplace.FrmCfg>(f =>
            {
                Set(f, "txtMiddleStart", "[");
                // An empty end is refused, and "&" in the new text stands for the part between the
                // marks: "[初稿]" gives "(初稿)".
                Set(f, "txtMiddleEnd", "");
                Set(f, "txtNewMid", "(&)");
                refused = Refused(f, "btnOK");
                Set(f, "txtMiddleEnd", "]");
                Click(f, "btnOK");
            });
            Assert.Equal(new[] { "报告 a.txt", "Read me", "A版(初稿)-2024.md" }, Driver.ThreadChecked(() => Run(FuncsFactory.Create("中间替换", RenameType.File), Files(Names))));
            Assert.True(refused);
        }

        [Fact]
        public void BatchReplaceAppliesEachLineInOrderAndRejectsAnEmptyFind()
        {
            bool refused = false;
            Driver.OnDialog<Funcs.CharactersBatchReplace.FrmCfg>(f =>
            {
                // A line with an empty find is refused.
                Set(f, "TXTPatterns", "★x");
                refused = Refused(f, "btnOk");
                // The " " line has no ★, so it deletes spaces, and blank lines are skipped; "报告
                // a.txt" gives "ReportA.txt".
                Set(f, "TXTPatterns", "报告★Report\r\n \r\n\r\na★A");
                Click(f, "btnOk");
            });
            Assert.Equal(new[] { "ReportA.txt", "ReAdme", "A版[初稿]-2024.md" }, Run(FuncsFactory.Create("批量删除替换字符", RenameType.File), Files(Names)));
            Driver.OnDialog<Funcs.CharactersBatchReplace.FrmCfg>(f => Click(f, "btnOk"));
            string root = Driver.NewFolder("v1.a/");
            // Pressing OK without editing uses the last lines again, and a folder is changed after
            // the dot too: "v1.a" gives "v1.A".
            Assert.Equal(new[] { "v1.A" }, Run(FuncsFactory.Create("批量删除替换字符", RenameType.Folder), Driver.FoldersTable(Path.Combine(root, "v1.a"))));
            Assert.True(refused);
        }
    }
}
