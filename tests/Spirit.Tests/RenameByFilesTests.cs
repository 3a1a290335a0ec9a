using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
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
    /// <summary>表格改名、文本改名、生成BAT：按外部文件改名或生成文件。</summary>
    public class RenameByFilesTests
    {
        /// <summary>
        /// The BAT script and the name lists are written and read back in this code page so the
        /// Chinese names compare equal. Reading them any other way would garble those names.
        /// </summary>
        static readonly Encoding Gb2312 = Encoding.GetEncoding("gb2312");

        [Fact]
        public void SaveAsBatWritesOneRenameLinePerRowInGb2312()
        {
            string root = Driver.NewFolder("a.txt", "b.txt");
            var table = Driver.FilesTable(Path.Combine(root, "a.txt"), Path.Combine(root, "b.txt"));
            table.Rows[0]["ColumnFileNameTrim"] = "甲.txt";
            FuncsLord lord = FuncsFactory.Create("生成BAT", RenameType.File);
            string bat = Path.Combine(root, "ren.bat");

            // The handler is registered before Run because Run opens the settings window and waits
            // on it.
            Driver.OnDialog<Funcs.SaveAsBAT.FrmCfg>(f =>
            {
                // With the full-path box unchecked, each line carries bare file names only.
                Driver.Get<CheckBox>(f, "checkBox_WithFullPath").Checked = false;
                Driver.Get<Button>(f, "button_OK").PerformClick();
            });
            // This answers the save dialog that follows the settings window with the script path.
            OnFileDialog(bat);
            lord.Run(Driver.ListFor(table), new ToolStripStatusLabel(), ref table);
            // Row b keeps its own name and still gets a line, so rows with an unchanged name are
            // not skipped.
            Assert.Equal(new[] { "ren \"a.txt\" \"甲.txt\"", "ren \"b.txt\" \"b.txt\"" }, File.ReadAllLines(bat, Gb2312));

            bool asked = false;
            Driver.OnMessageBoxes();
            // With no rows, the settings window is never opened, so asked must stay false.
            Driver.OnDialog<Funcs.SaveAsBAT.FrmCfg>(f =>
            {
                asked = true;
                f.Close();
            });
            var empty = Driver.FilesTable();
            lord.Run(Driver.ListFor(empty), new ToolStripStatusLabel(), ref empty);
            Assert.False(asked);
        }

        [Fact]
        public void RenameByTxtFileRenamesLineByLineAndWritesTheBat()
        {
            string root = Driver.NewFolder("a.txt", "b.txt", "sub/");
            string oldNames = Path.Combine(root, "old.txt"), newNames = Path.Combine(root, "new.txt");
            // The blank line takes no new name. The pairs come out as a→甲, sub→乙目录,
            // missing.txt→x.txt (失败) and b→丙. Names without a path are resolved against
            // txtDefaultPath, and the last entry is already a full path.
            File.WriteAllLines(oldNames, new[] { "a.txt", "", "sub", "missing.txt", Path.Combine(root, "b.txt") }, Gb2312);
            File.WriteAllLines(newNames, new[] { "甲.txt", "乙目录", "x.txt", "丙.txt" }, Gb2312);
            string bat = Path.Combine(root, "ren.bat"), log = Path.Combine(root, "log.txt");
            Driver.OnMessageBoxes();
            var table = Driver.FilesTable();

            Driver.OnDialog<Funcs.RenameByTxtFile.FrmMain>(f =>
            {
                Driver.Get<TextBox>(f, "txtDefaultPath").Text = root;
                Driver.Get<TextBox>(f, "txtOldNamesFileName").Text = oldNames;
                Driver.Get<TextBox>(f, "txtNewNamesFileName").Text = newNames;
                Driver.Get<TextBox>(f, "txtLogFileName").Text = log;
                Driver.Get<RadioButton>(f, "rbGB2312").Checked = true;
                // btnSettings opens the BAT window, so its handler is registered before the click.
                Driver.OnDialog<Funcs.RenameByTxtFile.BAT.FrmMain>(b =>
                {
                    Driver.Get<CheckBox>(b, "checkBox_WithFullPath").Checked = true;
                    Driver.Get<Button>(b, "button_OK").PerformClick();
                });
                OnFileDialog(bat);
                Driver.Get<Button>(f, "btnSettings").PerformClick();
                Driver.Get<Button>(f, "btnRun").PerformClick();
                // Renaming runs on the form's "thread" worker. Closing the form before it ends
                // would cut the run short.
                WaitFor(() => !Driver.Get<Thread>(f, "thread").IsAlive);
                f.Close();
            });
            Driver.ThreadChecked(() => { FuncsFactory.Create("文本改名", RenameType.File).Run(Driver.ListFor(table), new ToolStripStatusLabel(), ref table); return table; });

            // With full path checked, the source name is the full path and the new name stays
            // bare.
            Assert.Equal("ren \"" + Path.Combine(root, "a.txt") + "\" \"甲.txt\"", File.ReadAllLines(bat, Gb2312)[0]);
            Assert.True(File.Exists(Path.Combine(root, "甲.txt")) && File.Exists(Path.Combine(root, "丙.txt")) && Directory.Exists(Path.Combine(root, "乙目录")));
            // LogResults sorts the results, so the order in which the worker writes the lines does
            // not matter.
            Assert.Equal(new[] { "失败", "成功", "成功", "成功" }, LogResults(log));
        }

        [Fact]
        public void RenameByExcelFileExportsTheFilesListAndRenamesFromTheEditedSheet()
        {
            string root = Driver.NewFolder("a.txt", "b.txt", "c.txt");
            var table = Driver.FilesTable(Path.Combine(root, "a.txt"), Path.Combine(root, "b.txt"), Path.Combine(root, "c.txt"));
            table.Rows[0]["ColumnFileNameTrim"] = "甲.txt";
            string xlsx = Path.Combine(root, "names.xlsx"), log = Path.Combine(root, "log.txt"), bat = Path.Combine(root, "ren.bat");
            Driver.OnMessageBoxes();
            FuncsLord lord = FuncsFactory.Create("表格改名", RenameType.File);
            lord.Run(Driver.ListFor(table), new ToolStripStatusLabel(), ref table);
            // The button exists only after Run. Item 0 of its drop-down opens the export window
            // and item 1 opens the rename window.
            var button = (ToolStripDropDownButton)lord.GetToolButton();

            Driver.OnDialog<Funcs.RenameByExcelFile.Files.FrmExport>(f =>
            {
                Driver.Get<CheckBox>(f, "chkFullPath").Checked = true;
                Driver.Get<CheckBox>(f, "chkExtraExtension").Checked = true;
                OnFileDialog(xlsx);
                Driver.Get<Button>(f, "btnExport").PerformClick();
            });
            button.DropDownItems[0].PerformClick();
            IWorkbook book = OpenXlsx(xlsx);
            ISheet sheet = book.GetSheetAt(0);
            // With full path and extra extension both on, the sheet gets three columns. The new
            // name is split from its extension: 甲.txt becomes 甲 plus .txt.
            Assert.Equal("文件完整路径 新文件名 后缀", string.Join(" ", sheet.GetRow(0).Cells.Select(c => c.StringCellValue)));
            Assert.Equal(Path.Combine(root, "a.txt") + " 甲 .txt", string.Join(" ", sheet.GetRow(1).Cells.Select(c => c.StringCellValue)));
            sheet.GetRow(2).GetCell(1).SetCellValue("乙");
            // Row 3 now points at a file that does not exist. That row is logged as 忽略 and c.txt
            // keeps its name.
            sheet.GetRow(3).GetCell(0).SetCellValue(Path.Combine(root, "missing.txt"));
            Save(book, xlsx);

            Driver.OnDialog<Funcs.RenameByExcelFile.Files.FrmMain>(f =>
            {
                Driver.Get<TextBox>(f, "openFileTb").Text = xlsx;
                Driver.Get<TextBox>(f, "logFileTb").Text = log;
                Driver.Get<Button>(f, "execbtn").PerformClick();
                WaitFor(() => !Driver.Get<Thread>(f, "ThRenameFile").IsAlive);
                // generateBtn reuses the ThRenameFile field, so the second wait watches the BAT
                // worker.
                Driver.OnDialog<Funcs.RenameByTxtFile.BAT.FrmMain>(b => Driver.Get<Button>(b, "button_OK").PerformClick());
                OnFileDialog(bat);
                Driver.Get<Button>(f, "generateBtn").PerformClick();
                WaitFor(() => !Driver.Get<Thread>(f, "ThRenameFile").IsAlive);
                f.Close();
            });
            Driver.ThreadChecked(() => { button.DropDownItems[1].PerformClick(); return 0; });
            // log.txt is excluded because it matches *.txt. Ordinal order keeps the comparison
            // independent of culture.
            Assert.Equal(new[] { "c.txt", "乙.txt", "甲.txt" }, Directory.GetFiles(root, "*.txt").Select(Path.GetFileName).Where(n => n != "log.txt").OrderBy(n => n, StringComparer.Ordinal));
            Assert.Equal(new[] { "忽略", "成功", "成功" }, LogResults(log));
            // The script is built from the sheet, so it still lists a.txt even though that file
            // has already been renamed.
            Assert.Equal("ren \"" + Path.Combine(root, "a.txt") + "\" \"甲.txt\"", File.ReadAllLines(bat, Gb2312)[0]);
        }

        [Fact]
        public void RenameByExcelFileInTheFoldersWindowExportsImportsAndWritesTheScript()
        {
            string root = Driver.NewFolder("d1/", "d2/");
            var table = Driver.FoldersTable(Path.Combine(root, "d1"), Path.Combine(root, "d2"));
            // The upper-case name and the .xls format are both meant to be accepted by the folder
            // window.
            string xlsx = Path.Combine(root, "names.xlsx"), xls = Path.Combine(root, "NAMES.XLS"), bat = Path.Combine(root, "ren.bat");
            Driver.OnMessageBoxes();
            FuncsLord lord = FuncsFactory.Create("表格改名", RenameType.Folder);
            var item = (ToolStripMenuItem)lord.GetMenuItem();
            // This hands the table to the menu item before its entries are clicked.
            lord.MenuItemDropDownOpening(Driver.ListFor(table), new ToolStripStatusLabel(), ref table);

            Driver.OnDialog<Funcs.RenameByExcelFile.Folders.FrmExport>(f =>
            {
                Driver.Get<CheckBox>(f, "checkBoxWithPath").Checked = true;
                OnFileDialog(xlsx);
                Driver.Get<Button>(f, "btnSave").PerformClick();
            });
            item.DropDownItems[0].PerformClick();
            IWorkbook book = OpenXlsx(xlsx);
            ISheet sheet = book.GetSheetAt(0);
            // Folder export puts 新文件名 before 文件完整路径, the reverse of the file export's column
            // order.
            Assert.Equal("新文件名 文件完整路径 d1 " + Path.Combine(root, "d1"), string.Join(" ", sheet.GetRow(0).Cells.Concat(sheet.GetRow(1).Cells).Select(c => c.StringCellValue)));
            sheet.GetRow(1).GetCell(0).SetCellValue("一");
            sheet.GetRow(2).GetCell(0).SetCellValue("二");
            Save(book, xlsx);
            // The xlsx rows are copied into an HSSF (.xls) book. A lone header cell is added in
            // column 3, and a fourth row points at a UNC share.
            var xlsBook = new HSSFWorkbook();
            ISheet xlsSheet = xlsBook.CreateSheet("Sheet1");
            foreach (int i in Enumerable.Range(0, 3))
            {
                IRow row = xlsSheet.CreateRow(i);
                row.CreateCell(0).SetCellValue(sheet.GetRow(i).GetCell(0).StringCellValue);
                row.CreateCell(1).SetCellValue(sheet.GetRow(i).GetCell(1).StringCellValue);
            }
            xlsSheet.GetRow(0).CreateCell(3).SetCellValue("备注");
            IRow share = xlsSheet.CreateRow(3);
            share.CreateCell(0).SetCellValue("三");
            share.CreateCell(1).SetCellValue(@"\\server\share\d3");
            Save(xlsBook, xls);

            bool refused = false;
            Driver.OnDialog<Funcs.RenameByExcelFile.Folders.FrmMain>(f =>
            {
                Driver.Get<TextBox>(f, "txtExcelFile").Text = xls;
                Driver.Get<Button>(f, "btnStartRenameFile").PerformClick();
                // A null mThread means that starting the rename from this .xls sheet started no
                // worker.
                refused = Driver.Get<Thread>(f, "mThread") == null;
                Driver.OnDialog<Funcs.RenameByTxtFile.BAT.FrmMain>(b =>
                {
                    Driver.Get<CheckBox>(b, "checkBox_WithFullPath").Checked = false;
                    Driver.Get<Button>(b, "button_OK").PerformClick();
                });
                OnFileDialog(bat);
                Driver.Get<Button>(f, "btnGenerateBAT").PerformClick();
                WaitFor(() => !Driver.Get<Thread>(f, "mThread").IsAlive);
                Driver.Get<TextBox>(f, "txtExcelFile").Text = xlsx;
                Driver.Get<Button>(f, "btnStartRenameFile").PerformClick();
                WaitFor(() => !Driver.Get<Thread>(f, "mThread").IsAlive);
                f.Close();
            });
            Driver.ThreadChecked(() => { item.DropDownItems[1].PerformClick(); return 0; });
            Assert.True(refused);
            // The first byte is 'r', so no byte-order mark precedes the script.
            Assert.Equal((byte)'r', File.ReadAllBytes(bat)[0]);
            Assert.Equal("ren \"" + Path.Combine(root, "d1") + "\" \"一\"", File.ReadAllLines(bat, Gb2312)[0]);
            // The header row is not written, so line index 2 is the third data row, with the share
            // path kept as given.
            Assert.Equal(@"ren ""\\server\share\d3"" ""三""", File.ReadAllLines(bat, Gb2312)[2]);
            Assert.True(Directory.Exists(Path.Combine(root, "一")) && Directory.Exists(Path.Combine(root, "二")));
        }

        static IWorkbook OpenXlsx(string path)
        {
            // The stream is closed once the book is loaded, so Save can overwrite the same file.
            using (var stream = File.OpenRead(path))
            {
                return new XSSFWorkbook(stream);
            }
        }

        static void Save(IWorkbook book, string path)
        {
            using (var stream = File.Create(path))
            {
                book.Write(stream);
            }
        }

        /// <summary>The result of each line of a rename log, sorted.</summary>
        static string[] LogResults(string log)
        {
            // Field 1 of each tab-separated line is the result. A line without a tab would throw
            // here.
            return File.ReadAllLines(log).Select(l => l.Split('\t')[1]).OrderBy(r => r, StringComparer.Ordinal).ToArray();
        }

        /// <summary>Lets the windows work until the condition holds (e.g. a worker thread has ended).</summary>
        static void WaitFor(Func<bool> condition)
        {
            // Waiting stops after 20 s even if the condition never holds. The assertions that
            // follow then fail.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!condition() && DateTime.Now < end)
            {
                // Pumping messages keeps the open window working while this handler holds the UI
                // thread.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Answers the next open/save file dialog with the given path.</summary>
        static void OnFileDialog(string path)
        {
            // A Forms timer ticks on the UI thread, so it still fires inside the file dialog's
            // modal loop.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The dialog form's type is matched by name because it is not a public type.
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
                if (form == null)
                {
                    return;
                }
                // The timer stops before answering, so each call answers exactly one dialog.
                timer.Stop();
                timer.Dispose();
                // The file dialog object behind the form is reached through its private "owner"
                // field.
                object dialog = Driver.Get<object>(form, "owner");
                Driver.Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
                Driver.Get<Button>(dialog, "openSaveButton").PerformClick();
            };
            timer.Start();
        }
    }
}
