using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Spirit.Funcs;
using Spirit.Model;
using Xunit;

namespace Spirit.Tests
{
    /// <summary>
    /// Numbering, conversion and ordering jobs (issue 6), each run through its Lord on the window's table.
    /// </summary>
    public class NumberingConversionOrderingTests
    {
        private static DataTable Files(params string[] names)
        {
            string root = Driver.NewFolder(names);
            return Driver.FilesTable(names.Select(n => Path.Combine(root, n)).ToArray());
        }

        private static DataTable Folders(params string[] names)
        {
            string root = Driver.NewFolder(names.Select(n => n + "/").ToArray());
            return Driver.FoldersTable(names.Select(n => Path.Combine(root, n)).ToArray());
        }

        /// <summary>Runs the job as the window does and gives the new-name column.</summary>
        private static string[] Run(FuncsLord lord, ref DataTable table)
        {
            lord.Run(Driver.ListFor(table), new ToolStripStatusLabel(), ref table);
            // ColumnFileNameTrim holds the new name each row would get.
            return table.Rows.Cast<DataRow>().Select(r => (string)r["ColumnFileNameTrim"]).ToArray();
        }

        /// <summary>The job as the window creates it from its name.</summary>
        private static FuncsLord Lord(string name, RenameType renameType = RenameType.File)
        {
            return FuncsFactory.Create(name, renameType);
        }

        private static void NoConfig<T>()
        {
            // Removing the saved settings makes the dialog open with its defaults.
            File.Delete(Path.Combine(Application.StartupPath, "config", typeof(T).FullName + ".json"));
        }

        private static void Type(Form form, string name, string text)
        {
            Driver.Get<TextBox>(form, name).Text = text;
        }

        private static void Click(Form form, string name)
        {
            Driver.Get<Button>(form, name).PerformClick();
        }

        /// <summary>Records and closes the next message box, ahead of the timers that close boxes (they keep ticking).</summary>
        private static List<string> NextBox(Control owner)
        {
            var texts = new List<string>();
            // Reading Handle creates the window handle if needed; BeginInvoke throws on a control
            // without one.
            IntPtr handle = owner.Handle;
            // The queued action runs only once the message loop pumps again, which happens inside
            // the modal box the next click opens, so call this before that click; the list stays
            // empty until then.
            owner.BeginInvoke(new Action(() =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts.Add(Driver.Get<string>(box, "msgbox_text"));
                    box.Close();
                }
            }));
            return texts;
        }

        [Fact]
        public void NumberPutsThePaddedNumberInPlaceOfTheCustomMarkAfterRefusingAPatternWithoutIt()
        {
            DataTable table = Files("a.txt", "b.txt", "c.txt");
            List<string> boxes = null;
            Driver.OnDialog<Funcs.Number.FrmCfg>(f =>
            {
                Driver.Get<RadioButton>(f, "rbtnCustom").Checked = true;
                Type(f, "txtCustom", "[原名]-第N集");
                Type(f, "txtStart", "9");
                Type(f, "txtIncrement", "1");
                Type(f, "txtBits", "2");
                Type(f, "txtAddition", "0");
                // Registered before the first OK, whose pattern lacks {0} and must be refused; the
                // second pattern is accepted.
                boxes = NextBox(f);
                Click(f, "btnOK");
                Type(f, "txtCustom", "[原名]-第{0}集");
                Click(f, "btnOK");
            });
            // Start 9, increment 1, width 2 give 09, 10 and 11 in row order.
            Assert.Equal(new[] { "a-第09集.txt", "b-第10集.txt", "c-第11集.txt" }, Driver.ThreadChecked(() => Run(Lord("数字编号"), ref table)));
            Assert.Contains(boxes, b => b.Contains("请输入要替换的编号"));
        }

        [Fact]
        public void Number2ChineseWritesEachDigitAsAChineseNumeralByDefaultAndKeepsOnlyFileExtensions()
        {
            NoConfig<Funcs.Number2Chinese.ConfigInfo>();
            Driver.OnMessageBoxes();
            // The 30-digit run checks that digits are converted one by one rather than read as a
            // single number.
            DataTable files = Files("第12集.txt", "版本1.2.3.txt", "第0话.txt", "单号123456789012345678901234567890.txt");
            Driver.OnDialog<Funcs.Number2Chinese.FrmCfg>(f => Click(f, "bt_Ok"));
            Assert.Equal(new[] { "第一二集.txt", "版本一.二.三.txt", "第〇话.txt", "单号一二三四五六七八九〇一二三四五六七八九〇一二三四五六七八九〇.txt" }, Driver.ThreadChecked(() => Run(Lord("数字转中文"), ref files)));

            DataTable folders = Folders("2024.05", "卷-3");
            Driver.OnDialog<Funcs.Number2Chinese.FrmCfg>(f => Click(f, "bt_Ok"));
            // Folder names have no extension, so "2024.05" converts on both sides of the dot and
            // "-3" becomes 负三.
            Assert.Equal(new[] { "二〇二四.〇五", "卷负三" }, Run(Lord("数字转中文", RenameType.Folder), ref folders));
        }

        [Fact]
        public void Chinese2PinYinSeparatesTheSyllablesWithSpacesWhenAsked()
        {
            DataTable table = Files("中国人.txt", "拼音ab.doc");
            Driver.OnDialog<Funcs.Chinese2PinYin.FrmCfg>(f =>
            {
                Driver.Get<RadioButton>(f, "radioAllLower").Checked = true;
                Driver.Get<CheckBox>(f, "checkSeparateWithSpace").Checked = true;
                Click(f, "buttonOK");
            });
            Assert.Equal(new[] { "zhong guo ren.txt", "pin yinab.doc" }, Driver.ThreadChecked(() => Run(Lord("汉字转拼音"), ref table)));

            // a character with no reading fails its row: the window reports it and the list keeps its names
            List<string> boxes = Driver.OnMessageBoxes();
            DataTable rare = Files("中国.txt", "龦.txt", "人.txt");
            Driver.OnDialog<Funcs.Chinese2PinYin.FrmCfg>(f =>
            {
                Driver.Get<RadioButton>(f, "radioFirstLower").Checked = true;
                Click(f, "buttonOK");
            });
            // The whole run fails on the rare character, so the rows around it keep their names
            // too.
            Assert.Equal(new[] { "中国.txt", "龦.txt", "人.txt" }, Run(Lord("汉字转拼音"), ref rare));
            Assert.NotEmpty(boxes);
        }

        [Fact]
        public void SimplifiedTraditionalConvertsNamesButKeepsTheCustomWords()
        {
            // Removes saved custom words so the run sees none but the built-in ones.
            File.Delete(Path.Combine(Application.StartupPath, "STCustom.txt"));
            DataTable table = Files("乾隆與電腦.txt", "軟體.doc");
            Driver.OnDialog<Funcs.SimplifiedTraditional.FrmCfg>(f =>
            {
                Driver.Get<RadioButton>(f, "rbtnToSimplified").Checked = true;
                Click(f, "btnOK");
            });
            Assert.Equal(new[] { "乾隆与电脑.txt", "软体.doc" }, Run(Lord("繁简转换"), ref table));

            Driver.OnDialog<Funcs.SimplifiedTraditional.FrmCfg>(f =>
            {
                Driver.Get<RadioButton>(f, "rbtnToTraditional").Checked = true;
                Click(f, "btnOK");
            });
            // The table still holds the simplified names from the first run, so this converts them
            // back.
            Assert.Equal(new[] { "乾隆與電腦.txt", "軟體.doc" }, Run(Lord("繁简转换"), ref table));
        }

        [Fact]
        public void RandomNamesAppendsRandomCharactersOfTheChosenKindAfterRefusingAReversedRange()
        {
            DataTable table = Files("a.txt", "b.txt", "c.txt");
            List<string> boxes = null;
            Driver.OnDialog<Funcs.RandomNames.FrmCfg>(f =>
            {
                // "6-3" has its left value above its right and must be refused; "4" then gives a
                // fixed length, which the pattern checks as four digits.
                Type(f, "txtMinMax", "6-3");
                foreach (string box in new[] { "chkUpper", "chkLower", "chkChinese", "chkCustom" })
                {
                    Driver.Get<CheckBox>(f, box).Checked = false;
                }
                Driver.Get<CheckBox>(f, "chkNumber").Checked = true;
                Driver.Get<RadioButton>(f, "rOldNameAndRandom").Checked = true;
                boxes = NextBox(f);
                Click(f, "btnOk");
                Type(f, "txtMinMax", "4");
                Click(f, "btnOk");
            });
            string[] names = Run(Lord("随机命名"), ref table);
            // Each new name must be the old one followed by the random digits and the extension.
            Assert.All(names.Zip(new[] { "a", "b", "c" }, (n, o) => Regex.IsMatch(n, "^" + o + @"\d{4}\.txt$")), Assert.True);
            Assert.Contains(boxes, b => b.Contains("左值要比右值小"));
        }

        [Fact]
        public void CrazyRandomShufflesTheRowsButRefusesASingleRow()
        {
            // A single row is refused before any dialog opens, so the box is caught on the list
            // itself.
            DataTable one = Files("a.txt");
            ListView list = Driver.ListFor(one);
            List<string> boxes = NextBox(list);
            // ref needs a variable; the run may replace the table it gets.
            DataTable same = one;
            Lord("疯狂乱序").Run(list, new ToolStripStatusLabel(), ref same);
            Assert.Contains(boxes, b => b.Contains("只有一行数据"));

            string[] names = Enumerable.Range(1, 12).Select(i => i + ".txt").ToArray();
            DataTable table = Files(names);
            Driver.OnDialog<Funcs.CrazyRandom.FrmMain>(f =>
            {
                Driver.Get<CheckBox>(f, "checkBox1").Checked = true;
                Click(f, "button1");
            });
            string[] order = Run(Lord("疯狂乱序"), ref table);
            // With 12 rows a shuffle that leaves the order unchanged has a chance of 1 in 12!, so
            // a different order is expected.
            Assert.NotEqual(names, order);
            // Sorting both sides checks that the shuffle neither lost nor renamed a row.
            Assert.Equal(names.OrderBy(n => n), order.OrderBy(n => n));
        }

        [Fact]
        public void SortByRandomGivesTheFilesOfAFolderModificationTimesOneMinuteApartAfterRefusingAMissingFolder()
        {
            string root = Driver.NewFolder("a.txt", "b.txt", "c.txt", "sub/");
            DataTable table = Files("x.txt");
            List<string> refused = null;
            Driver.OnDialog<Tools.RandomSort.FrmMain>(f =>
            {
                Type(f, "txtPath", Path.Combine(root, "none"));
                // Only files take part, so the "sub" folder gets no time and the three gaps cover
                // a.txt, b.txt and c.txt.
                Driver.Get<CheckBox>(f, "chk文件").Checked = true;
                Driver.Get<CheckBox>(f, "chk目录").Checked = false;
                Driver.Get<RadioButton>(f, "rdo修改").Checked = true;
                refused = NextBox(f);
                Click(f, "btn开始");
                Type(f, "txtPath", root);
                // btn开始 hands the work to a worker thread and returns, so the dialog is closed
                // from a timer once that thread has ended.
                var wait = new Timer { Interval = 50 };
                wait.Tick += (s, e) =>
                {
                    // the worker ends once its closing message is answered (here or by another test's box closer)
                    Application.OpenForms.Cast<Form>().Where(b => b.GetType().Name == "MessageBoxForm").ToList().ForEach(b => b.Close());
                    // _thread stays null until a start is accepted, so a tick after the refused
                    // first click must not read IsAlive.
                    if (Driver.Get<System.Threading.Thread>(f, "_thread") is var worker && worker != null && !worker.IsAlive)
                    {
                        wait.Dispose();
                        f.DialogResult = DialogResult.Cancel;
                    }
                };
                wait.Start();
                Click(f, "btn开始");
            });
            Driver.ThreadChecked(() => Run(Lord("随机排序"), ref table));

            var times = Directory.GetFiles(root).Select(File.GetLastWriteTime).OrderBy(t => t).ToList();
            // Three files give two gaps; rounding to whole seconds absorbs sub-second drift, so
            // each gap must be exactly 60.
            Assert.Equal(new[] { 60.0, 60.0 }, times.Skip(1).Select((t, i) => Math.Round((t - times[i]).TotalSeconds)));
            Assert.Contains(refused, b => b.Contains("工作地址设置尚未正确指定有效目录名"));

            // a link whose target is gone: the run reports it instead of ending the program
            string dangling = Driver.NewFolder("d.txt");
            // Needs a host with ln; e.txt points at a path that does not exist.
            Process.Start("ln", $"-s \"{Path.Combine(dangling, "none")}\" \"{Path.Combine(dangling, "e.txt")}\"").WaitForExit();
            List<string> failed = Driver.OnMessageBoxes();
            Driver.OnDialog<Tools.RandomSort.FrmMain>(f =>
            {
                Type(f, "txtPath", dangling);
                var wait = new Timer { Interval = 50 };
                wait.Tick += (s, e) => { if (!Driver.Get<System.Threading.Thread>(f, "_thread").IsAlive) { wait.Dispose(); f.DialogResult = DialogResult.Cancel; } };
                wait.Start();
                Click(f, "btn开始");
            });
            Run(Lord("随机排序"), ref table);
            Assert.Contains(failed, b => b.Contains("e.txt"));
        }

        [Fact]
        public void SortByNumberOrdersByTheChosenNumberCountingDecimals()
        {
            DataTable table = Files("2集 1.5分.txt", "1集 1.25分.txt", "3集 1.3分.txt");
            Driver.OnDialog<Funcs.SortByNumber.FrmCfg>(f =>
            {
                Driver.Get<RadioButton>(f, "rdoPreviewColumn").Checked = true;
                Driver.Get<RadioButton>(f, "rdoFrontToBackDescA").Checked = true;
                Driver.Get<NumericUpDown>(f, "nudFrontToBackDescIndex").Value = 2;
                Driver.Get<CheckBox>(f, "chkWithDecimal").Checked = true;
                Click(f, "btnOK");
            });
            Assert.Equal(new[] { "2集 1.5分.txt", "3集 1.3分.txt", "1集 1.25分.txt" }, Driver.ThreadChecked(() => Run(Lord("数字排序"), ref table)));
        }

        [Fact]
        public void DateTimeSettingSetsTheChosenTimeOnFilesAndFoldersAfterRefusingNoChoice()
        {
            DataTable files = Files("a.txt", "b.txt");
            DataTable folders = Folders("x", "y");
            var when = new DateTime(2001, 2, 3, 4, 5, 6);
            var boxes = new List<List<string>>();
            // Closes every box raised during both runs; NextBox still reads the refusals first
            // because its action is queued before the click.
            var closer = new Timer { Interval = 50 };
            closer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList().ForEach(f => f.Close());
            closer.Start();
            foreach (DataTable table in new[] { files, folders })
            {
                // A foreach variable cannot be passed by ref, so each table goes through a local
                // copy.
                DataTable t = table;
                Driver.OnDialog<Funcs.DateTimeSetting.FrmCfg>(f =>
                {
                    // With all three times unchecked the first OK must be refused.
                    foreach (string box in new[] { "CreationTimeCheckBox", "LastWriteTimeCheckBox", "LastAccessTimeCheckBox" })
                    {
                        Driver.Get<CheckBox>(f, box).Checked = false;
                    }
                    boxes.Add(NextBox(f));
                    Click(f, "btnOK");
                    Driver.Get<CheckBox>(f, "LastWriteTimeCheckBox").Checked = true;
                    Driver.Get<DateTimePicker>(f, "dtpLastWriteTimeDate").Value = when;
                    Click(f, "btnOK");
                });
                Driver.ThreadChecked(() => Run(Lord("修改时间"), ref t));
            }
            closer.Dispose();
            // ColumnPathFile holds the full path, which the time is read back from.
            Assert.All(files.Rows.Cast<DataRow>(), r => Assert.Equal(when, File.GetLastWriteTime((string)r["ColumnPathFile"])));
            Assert.All(folders.Rows.Cast<DataRow>(), r => Assert.Equal(when, Directory.GetLastWriteTime((string)r["ColumnPathFile"])));
            Assert.Contains(boxes.SelectMany(b => b), b => b.Contains("请至少选择"));
        }

        [Fact]
        public void BaiduTranslatesTheNamesThroughTheServiceOfItsSettings()
        {
            string words = Path.Combine(Application.StartupPath, "words.txt");
            File.WriteAllText(words, "我的\tmy\n照片\tphoto\n旅行\ttravel\n");
            string root = Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../../.."));
            // Port 0 lets the stub take a free port, which it prints as its first output line;
            // app1 and key1 are the credentials it accepts, and words holds its translations.
            var server = Process.Start(new ProcessStartInfo("python3", $"\"{root}/stubs/BaiduTranslate/server.py\" 0 app1 key1 \"{words}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            try
            {
                // Blocks until the stub has printed its port, so the stub is listening before the
                // dialog is filled.
                string url = "http://127.0.0.1:" + server.StandardOutput.ReadLine().Trim() + "/api/trans/vip/translate";
                DataTable table = Files("我的照片.jpg", "旅行2024.txt");
                List<string> boxes = null;
                Driver.OnDialog<Funcs.Translates.Baidu.FrmCfg>(f =>
                {
                    Type(f, "txtUrl", url);
                    Type(f, "txtAppId", "app1");
                    // With the secret key empty the first OK must be refused; the second, with the
                    // key the stub was started with, is accepted.
                    Type(f, "txtSecretKey", "");
                    boxes = NextBox(f);
                    Click(f, "btnOK");
                    Type(f, "txtSecretKey", "key1");
                    Driver.Get<ComboBox>(f, "cboFrom").Text = "zh";
                    Driver.Get<ComboBox>(f, "cboTo").Text = "en";
                    Click(f, "btnOK");
                });
                // Translated words are joined by a space, also before the kept number.
                Assert.Equal(new[] { "my photo.jpg", "travel 2024.txt" }, Run(Lord("自动翻译"), ref table));
                Assert.Contains(boxes, b => b.Contains("请填写服务地址"));
            }
            finally
            {
                // In finally so the stub process does not outlive a failed assertion.
                server.Kill();
            }
        }
    }
}
