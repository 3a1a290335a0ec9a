using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Spirit.Funcs;
using Spirit.Model;
using Xunit;

namespace Spirit.Tests
{
    /// <summary>
    /// Jobs that rename from, or create from, external files (issue 7).
    /// </summary>
    public class ExternalFilesJobsTests : IDisposable
    {
        /// <summary>
        /// These are the dialogs answered through onDialog; Dispose disposes them when the test
        /// ends.
        /// </summary>
        private readonly List<Form> shown = new List<Form>();
        private readonly System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };

        /// <summary>Closes the message boxes of this test only (the timer ends with the test).</summary>
        public ExternalFilesJobsTests()
        {
            // Every 50 ms this closes every visible MessageBoxForm, whatever it asks.
            closer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList().ForEach(f => f.Close());
            closer.Start();
        }

        /// <summary>Mono's finalizer fails on an undisposed dialog that had an owner: dispose the dialogs a test answered.</summary>
        public void Dispose()
        {
            // The closer is disposed first, so it stops ticking before the dialogs are disposed.
            closer.Dispose();
            shown.ForEach(f => f.Dispose());
        }

        private void onDialog<T>(Action<T> action) where T : Form
        {
            Driver.OnDialog<T>(f =>
            {
                // The form is recorded before the action, so it is disposed even when the action
                // throws.
                shown.Add(f);
                action(f);
            });
        }

        private static FuncsLord create(string name, RenameType renameType = RenameType.File)
        {
            return FuncsFactory.Create(name, renameType);
        }

        private static DataTable run(FuncsLord lord, DataTable table)
        {
            // Run takes the table by ref and may replace it. The table returned is whichever one
            // Run leaves, possibly the same object.
            lord.Run(Driver.ListFor(table), new ToolStripStatusLabel(), ref table);
            return table;
        }

        /// <summary>Answers the next Mono file dialog (open or save) with the given path.</summary>
        private static void onFileDialog(string path)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Mono shows its file dialogs as a form whose type is named "DialogForm"; its
                // "owner" field holds the FileDialog.
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
                if (form != null)
                {
                    // The timer is disposed on the first match, so one call answers exactly one
                    // dialog.
                    timer.Dispose();
                    var owner = Driver.Get<FileDialog>(form, "owner");
                    // The path is typed into the name box and the open/save button is clicked, so
                    // the dialog's own checks run as for a user.
                    Driver.Get<ComboBox>(owner, "fileNameComboBox").Text = path;
                    Driver.Get<Button>(owner, "openSaveButton").PerformClick();
                }
            };
            timer.Start();
        }

        /// <summary>Lets the form's worker thread end (message loop kept running), then closes the form.</summary>
        private static void endThenClose(Form form, string threadField)
        {
            var thread = Driver.Get<Thread>(form, threadField);
            // A blocking Join would stop the message loop, and a worker waiting on the UI thread
            // would then never end. A thread that is null (never started) leaves the form to be
            // closed at once.
            while (thread != null && thread.IsAlive)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            form.Close();
        }

        private static string excel(string path, params string[][] rows)
        {
            // The check is case-sensitive: only a lower-case ".xlsx" gets the XSSF format; every
            // other name, including "NAMES.XLS" or "A.XLSX", gets HSSF.
            IWorkbook workbook = path.EndsWith(".xlsx") ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("Sheet1");
            for (int i = 0; i < rows.Length; i++)
            {
                IRow row = sheet.CreateRow(i);
                for (int j = 0; j < rows[i].Length; j++)
                {
                    // Every cell is written as a string, so "1" and "2" are text cells, not
                    // numbers.
                    row.CreateCell(j).SetCellValue(rows[i][j]);
                }
            }
            using (var fs = new FileStream(path, FileMode.Create))
            {
                workbook.Write(fs);
            }
            return path;
        }

        private static string[] files(string root)
        {
            // The result is paths relative to root, sorted ordinally so the order depends on
            // neither culture nor file system. The expected lists in these tests use "/" as the
            // separator.
            return Directory.GetFiles(root, "*", SearchOption.AllDirectories).Select(x => x.Substring(root.Length + 1)).OrderBy(x => x, StringComparer.Ordinal).ToArray();
        }

        [Fact]
        public void RenameByFolderNameTakesTheMatchingPartOfEachFolderName()
        {
            string root = Driver.NewFolder("2025-01-21 星期二 见文件夹/a.txt", "2024-05-20 数学/b.doc", "无日期/c.txt");
            var table = Driver.FilesTable(files(root).Select(x => Path.Combine(root, x)).ToArray());
            onDialog<Funcs.RenameByFolderName.FrmCfg>(f =>
            {
                // "(" is not a valid pattern. The run must hand back the very same table.
                Driver.Get<TextBox>(f, "tb_pattern").Text = "(";
                Driver.Get<Button>(f, "btn_OK").PerformClick();
            });
            Assert.Same(table, Driver.ThreadChecked(() => run(create("文件夹名称转文件名称"), table)));
            bool refused = false;
            onDialog<Funcs.RenameByFolderName.FrmCfg>(f =>
            {
                Driver.Get<TextBox>(f, "tb_pattern").Text = " ";
                Driver.Get<Button>(f, "btn_OK").PerformClick();
                // A blank pattern must leave DialogResult at None, keeping the dialog open for the
                // next try.
                refused = f.DialogResult == DialogResult.None;
                Driver.Get<TextBox>(f, "tb_pattern").Text = @"\d{4}-\d{2}-\d{2}";
                Driver.Get<Button>(f, "btn_OK").PerformClick();
            });

            table = Driver.ThreadChecked(() => run(create("文件夹名称转文件名称"), table));

            Assert.True(refused);
            // "2025-01-21 星期二 见文件夹/a.txt" becomes "2025-01-21.txt": the match plus the file's
            // extension. "无日期" has no match, so c.txt keeps its name.
            Assert.Equal(new[] { "2024-05-20.doc", "2025-01-21.txt", "c.txt" }, table.Rows.Cast<DataRow>().Select(r => (string)r["ColumnFileNameTrim"]).ToArray());
        }

        [Fact]
        public void RenameByFileNameRenamesEachFilesFolderFromItsPattern()
        {
            string root = Driver.NewFolder("甲/一/a.txt", "乙/二/b.doc");
            var table = Driver.FilesTable(files(root).Select(x => Path.Combine(root, x)).ToArray());
            bool refused = false, kept = false;
            onDialog<Funcs.RenameByFileName.FrmMain>(f =>
            {
                Driver.Get<TextBox>(f, "textBox_Folder1").Text = "{D}-{B}";
                Driver.Get<TextBox>(f, "textBox_Folder2").Text = "{B}";
                Driver.Get<TextBox>(f, "textBox_Folder3").Text = "{C}";
                // An empty log name must start no rename thread.
                Driver.Get<TextBox>(f, "textBox_LogFileName").Text = "";
                Driver.Get<Button>(f, "button_OK").PerformClick();
                refused = Driver.Get<Thread>(f, "renameThread") == null;
                // With the log at "/proc/version" the thread runs, yet no folder may change.
                Driver.Get<TextBox>(f, "textBox_LogFileName").Text = "/proc/version";
                Driver.Get<Button>(f, "button_OK").PerformClick();
                while (Driver.Get<Thread>(f, "renameThread").IsAlive)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                kept = files(root).SequenceEqual(new[] { "乙/二/b.doc", "甲/一/a.txt" });
                // With a writable log, "甲/一/a.txt" ends as "甲/a-甲/a.txt", and log.txt is created
                // in root.
                Driver.Get<TextBox>(f, "textBox_LogFileName").Text = Path.Combine(root, "log.txt");
                Driver.Get<Button>(f, "button_OK").PerformClick();
                endThenClose(f, "renameThread");
            });

            Driver.ThreadChecked(() => run(create("文件名称转文件夹名称"), table));

            Assert.True(refused);
            Assert.True(kept);
            Assert.Equal(new[] { "log.txt", "乙/b-乙/b.doc", "甲/a-甲/a.txt" }, files(root));
        }

        [Fact]
        public void NamesImportingFillsTheNewNamesFromAGb2312TextFile()
        {
            string root = Driver.NewFolder("a.txt", "b.txt", "c.txt");
            var table = Driver.FilesTable(files(root).Select(x => Path.Combine(root, x)).ToArray());
            string names = Path.Combine(root, "names.txt");
            // The lines go in as GB2312, so the dialog must be told that encoding below.
            File.WriteAllLines(names, new[] { "甲", "", "乙.md" }, Encoding.GetEncoding("gb2312"));
            var lord = create("导入名称");
            var button = (ToolStripDropDownButton)lord.GetToolButton();
            bool refused = false;
            onDialog<Tools.NamesImporting.FromText.Files.FrmCfg>(f =>
            {
                // A file that does not exist must leave DialogResult at None.
                Driver.Get<TextBox>(f, "txt_文件").Text = Path.Combine(root, "none.txt");
                Driver.Get<Button>(f, "btn_确定").PerformClick();
                refused = f.DialogResult == DialogResult.None;
                Driver.Get<TextBox>(f, "txt_文件").Text = names;
                Driver.Get<RadioButton>(f, "rBtn_GB2312").Checked = true;
                Driver.Get<Button>(f, "btn_确定").PerformClick();
            });

            // Run only shows the dialog; the names are applied by the first item of the tool
            // button.
            table = run(lord, table);
            Driver.ThreadChecked(() => { button.DropDownItems[0].PerformClick(); return true; });

            Assert.True(refused);
            // The blank line is skipped. a.txt takes "甲" and keeps ".txt"; b.txt takes "乙.md",
            // whose own extension replaces ".txt"; c.txt has no name left and stays.
            Assert.Equal(new[] { "甲.txt", "乙.md", "c.txt" }, table.Rows.Cast<DataRow>().Select(r => (string)r["ColumnFileNameTrim"]).ToArray());
        }

        [Fact]
        public void NamesImportingFromExcelSkipsTheHeaderAndReadsTheChosenColumnInBothWindows()
        {
            string root = Driver.NewFolder("x/", "y/", "a.txt", "b.txt");
            var folders = Driver.FoldersTable(Path.Combine(root, "x"), Path.Combine(root, "y"));
            var fileTable = Driver.FilesTable(Path.Combine(root, "a.txt"), Path.Combine(root, "b.txt"));
            // Row 1 is a header. The column index "2" counts from 1, so the "名称" column gives 新甲
            // and 新乙.
            string xls = excel(Path.Combine(root, "names.xls"), new[] { "序号", "名称" }, new[] { "1", "新甲" }, new[] { "2", "新乙" });
            string xlsx = excel(Path.Combine(root, "names.xlsx"), new[] { "名称" }, new[] { "丙" }, new[] { "丁.md" });
            var lord = create("导入名称");
            var menu = (ToolStripMenuItem)lord.GetMenuItem();
            // Opening the menu with a table points the menu's items at that table. It is called
            // again before each window's import.
            lord.MenuItemDropDownOpening(Driver.ListFor(folders), new ToolStripStatusLabel(), ref folders);
            onDialog<Tools.NamesImporting.FromExcel.Folders.FrmCfg>(f =>
            {
                Driver.Get<TextBox>(f, "TxtFileName").Text = xls;
                Driver.Get<TextBox>(f, "TxTColumnIndex").Text = "2";
                Driver.Get<Button>(f, "OKb").PerformClick();
            });
            Driver.ThreadChecked(() => { menu.DropDownItems[1].PerformClick(); return true; });

            lord.MenuItemDropDownOpening(Driver.ListFor(fileTable), new ToolStripStatusLabel(), ref fileTable);
            onDialog<Tools.NamesImporting.FromExcel.Files.FrmCfg>(f =>
            {
                Driver.Get<TextBox>(f, "txtFileName").Text = xlsx;
                Driver.Get<TextBox>(f, "txtColumnIndex").Text = "1";
                Driver.Get<Button>(f, "btnOK").PerformClick();
            });
            Driver.ThreadChecked(() => { menu.DropDownItems[1].PerformClick(); return true; });

            Assert.Equal(new[] { "新甲", "新乙" }, folders.Rows.Cast<DataRow>().Select(r => (string)r["ColumnFileNameTrim"]).ToArray());
            Assert.Equal(new[] { "丙.txt", "丁.md" }, fileTable.Rows.Cast<DataRow>().Select(r => (string)r["ColumnFileNameTrim"]).ToArray());

            // The upper-case ".XLS" must still be read; being written through HSSF, it is a real
            // .xls.
            string upper = excel(Path.Combine(root, "NAMES.XLS"), new[] { "名称" }, new[] { "大甲" }, new[] { "大乙" });
            lord.MenuItemDropDownOpening(Driver.ListFor(folders), new ToolStripStatusLabel(), ref folders);
            onDialog<Tools.NamesImporting.FromExcel.Folders.FrmCfg>(f =>
            {
                Driver.Get<TextBox>(f, "TxtFileName").Text = upper;
                Driver.Get<TextBox>(f, "TxTColumnIndex").Text = "1";
                Driver.Get<Button>(f, "OKb").PerformClick();
            });
            Driver.ThreadChecked(() => { menu.DropDownItems[1].PerformClick(); return true; });
            Assert.Equal(new[] { "大甲", "大乙" }, folders.Rows.Cast<DataRow>().Select(r => (string)r["ColumnFileNameTrim"]).ToArray());
        }

        [Fact]
        public void NamesExportingWritesTheChosenNamesAsExcelOrText()
        {
            string root = Driver.NewFolder("x/", "y/", "a.txt", "b.doc");
            var folders = Driver.FoldersTable(Path.Combine(root, "x"), Path.Combine(root, "y"));
            var fileTable = Driver.FilesTable(Path.Combine(root, "a.txt"), Path.Combine(root, "b.doc"));
            string xls = Path.Combine(root, "folders.xls"), txt = Path.Combine(root, "files.txt");

            var lord = create("导出名称", RenameType.Folder);
            var button = (ToolStripDropDownButton)lord.GetToolButton();
            run(lord, folders);
            onDialog<Tools.NamesExporting.Folders.FrmFileSaving>(f =>
            {
                Driver.Get<RadioButton>(f, "rdoExcel").Checked = true;
                Driver.Get<Button>(f, "btnOK").PerformClick();
            });
            onFileDialog(xls);
            button.DropDownItems[0].PerformClick();

            lord = create("导出名称");
            button = (ToolStripDropDownButton)lord.GetToolButton();
            run(lord, fileTable);
            onDialog<Tools.NamesExporting.Files.FrmFileSaving>(f => Driver.Get<Button>(f, "btnOK").PerformClick());
            onFileDialog(txt);
            button.DropDownItems[1].PerformClick();

            var imported = Tools.NamesImporting.FromExcel.ExcelImport.GetDataTable(xls, 1);
            Assert.Equal(new[] { "x", "y" }, imported.Rows.Cast<DataRow>().Select(r => (string)r[0]).ToArray());
            // The files are exported without their extensions, one per line, as UTF-8: "a.txt"
            // becomes "a".
            Assert.Equal(new[] { "a", "b" }, File.ReadAllLines(txt, Encoding.UTF8));
        }

        [Fact]
        public void BatchCreatingMakesFilesFromATemplateAndFoldersFromANamesFile()
        {
            string root = Driver.NewFolder("模板.docx", "out/");
            // The names are in column "A", the second one. "甲" takes the template's extension and
            // becomes 甲.docx; "乙.txt" keeps its own.
            string xlsx = excel(Path.Combine(root, "names.xlsx"), new[] { "B", "A" }, new[] { "-", "甲" }, new[] { "-", "乙.txt" });
            string txt = Path.Combine(root, "dirs.txt"), upper = Path.Combine(root, "DIRS.XLSX"), paths = Path.Combine(root, "paths.txt");
            // The blank line makes nothing; "二/三" makes nested folders.
            File.WriteAllLines(txt, new[] { "一", "", "二/三" });
            // It is written as "dirs.xlsx" and then renamed, because excel() gives XSSF only for a
            // lower-case ".xlsx".
            File.Move(excel(Path.Combine(root, "dirs.xlsx"), new[] { "名称" }, new[] { "四" }, new[] { "五" }), upper);
            string target = Path.Combine(root, "out");
            var button = (ToolStripDropDownButton)create("批量新建").GetToolButton();

            bool refused = false;
            onDialog<Funcs.BatchCreating.BatchCreatingFiles.FrmMain>(f =>
            {
                Driver.Get<TextBox>(f, "txtTemplateFileName").Text = Path.Combine(root, "模板.docx");
                Driver.Get<TextBox>(f, "txtNamesFileName").Text = xlsx;
                Driver.Get<TextBox>(f, "txtSavePath").Text = target;
                Driver.Get<TextBox>(f, "txtLogFileName").Text = Path.Combine(root, "files.log");
                Driver.Get<Button>(f, "btnCreating").PerformClick();
                f.Close();
            });
            button.DropDownItems[0].PerformClick();

            onDialog<Funcs.BatchCreating.BatchCreatingFolders.FrmMain>(f =>
            {
                Driver.Get<TextBox>(f, "txtFileName").Text = Path.Combine(root, "none.txt");
                Driver.Get<Button>(f, "btnCreating").PerformClick();
                // A names file that does not exist must start no thread.
                refused = Driver.Get<Thread>(f, "_thread") == null;
                Driver.Get<TextBox>(f, "txtFileName").Text = txt;
                Driver.Get<TextBox>(f, "txtDefaultpath").Text = target;
                Driver.Get<TextBox>(f, "txtLogFile").Text = Path.Combine(root, "dirs.log");
                Driver.Get<Button>(f, "btnCreating").PerformClick();
                endThenClose(f, "_thread");
            });
            Driver.ThreadChecked(() => { button.DropDownItems[1].PerformClick(); return 0; });
            onDialog<Funcs.BatchCreating.BatchCreatingFolders.FrmMain>(f =>
            {
                Driver.Get<TextBox>(f, "txtFileName").Text = upper;
                // The answer is set up before the click, because the click shows the save dialog
                // modally and does not return until it closes.
                onFileDialog(paths);
                Driver.Get<Button>(f, "btnAbsolutePath").PerformClick();
                endThenClose(f, "_thread");
            });
            Driver.ThreadChecked(() => { button.DropDownItems[1].PerformClick(); return 0; });

            Assert.True(refused);
            // Each folder name from the upper-case .XLSX becomes one line, written in GB2312.
            Assert.Equal(new[] { @"echo %%cd%%\四", @"echo %%cd%%\五" }, File.ReadAllLines(paths, Encoding.GetEncoding("gb2312")));
            Assert.Equal(new[] { "乙.txt", "甲.docx" }, files(target));
            // The copy holds the template's text, which NewFolder set to the template's own name.
            Assert.Equal("模板.docx", File.ReadAllText(Path.Combine(target, "甲.docx")));
            Assert.True(Directory.Exists(Path.Combine(target, "一")) && Directory.Exists(Path.Combine(target, "二", "三")));
        }

        [Fact]
        public void CreatingFoldersByFileNamesMovesEachFileIntoTheFolderItsNameGives()
        {
            string root = Driver.NewFolder("张三\u00B7报告.txt", "李四\u00B7合同.doc", "无点.txt");
            string[] paths = files(root).Select(x => Path.Combine(root, x)).Concat(new[] { Path.Combine(root, "没有.txt") }).ToArray();
            // This file exists only while the table is filled. It is deleted afterwards to give a
            // row whose source is missing.
            File.WriteAllText(paths[3], "");
            var table = Driver.FilesTable(paths);
            File.Delete(paths[3]);
            onDialog<Funcs.CreatingFoldersByFileNames.FrmMain>(f =>
            {
                // The lazy group takes the text before the first middle dot: "张三·报告.txt" goes into
                // 张三. "无点.txt", which has no dot, still goes into 无点, named after the file without
                // its extension.
                Driver.Get<TextBox>(f, "textBoxFileName").Text = "^(.+?)\u00B7.*$";
                Driver.Get<TextBox>(f, "textBoxFolderName").Text = "$1";
                Driver.Get<CheckBox>(f, "checkBoxDeleteFile").Checked = false;
                Driver.Get<Button>(f, "buttonOk").PerformClick();
            });

            table = Driver.ThreadChecked(() => run(create("根据文件创建文件夹"), table));

            Assert.Equal(new[] { "张三/张三\u00B7报告.txt", "无点/无点.txt", "李四/李四\u00B7合同.doc" }, files(root));
            // The row's path follows the file to its new folder.
            Assert.Equal(Path.Combine(root, "张三", "张三\u00B7报告.txt"), table.Rows[0]["ColumnPathFile"]);
            Assert.Equal("源文件不存在", table.Rows[3]["ColumnState"]);
        }

        [Fact]
        public void FolderSplittingMovesTheFilesIntoNumberedGroups()
        {
            string root = Driver.NewFolder("1.txt", "2.txt", "3.txt", "4.txt", "5.txt", "6.doc");
            bool refused = false;
            onDialog<Funcs.FolderSplitting.FrmMain>(f =>
            {
                Driver.Get<TextBox>(f, "txtPath").Text = root;
                Driver.Get<TextBox>(f, "txtSearchPattern").Text = "*.txt";
                Driver.Get<TextBox>(f, "txtSavePath").Text = "";
                Driver.Get<RadioButton>(f, "rdoByCount").Checked = true;
                Driver.Get<NumericUpDown>(f, "nudCount").Value = 2;
                // "组" alone must be refused, creating no folder and leaving the dialog open.
                // "第(\d+)组" numbers the groups from 1.
                Driver.Get<TextBox>(f, "txtGroupPattern").Text = "组";
                Driver.Get<Button>(f, "btnOK").PerformClick();
                refused = Directory.GetDirectories(root).Length == 0 && f.DialogResult == DialogResult.None;
                Driver.Get<TextBox>(f, "txtGroupPattern").Text = "第(\\d+)组";
                Driver.Get<Button>(f, "btnOK").PerformClick();
            });

            run(create("文件夹拆分"), Driver.FilesTable());

            Assert.True(refused);
            // With a count of 2, the five .txt files make 第1组 {1,2}, 第2组 {3,4} and 第3组 {5}. 6.doc
            // does not match "*.txt" and stays. An empty save path puts the groups in the source
            // folder.
            Assert.Equal(new[] { "6.doc", "第1组/1.txt", "第1组/2.txt", "第2组/3.txt", "第2组/4.txt", "第3组/5.txt" }, files(root));
        }
    }
}
