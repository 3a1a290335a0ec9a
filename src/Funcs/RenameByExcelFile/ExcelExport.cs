/*
 * Writes a DataTable to an Excel file with NPOI. CreateExcel picks the workbook format from the
 * path's extension and creates one sheet. CreateHeader writes the column names into sheet row 0,
 * and CreateBody writes each table row below it, as text cells. The columns are then auto-sized,
 * and the workbook is written to the path, replacing any existing file.
 */
using System.Data;
using System.IO;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Spirit.Funcs.RenameByExcelFile
{
    public class ExcelExport
    {
        static void CreateHeader(ISheet sheet, DataTable table)
        {
            IRow row = sheet.CreateRow(0);

            for (int i = 0; i < table.Columns.Count; i++)
            {
                // Sets a starting width of 10 characters, since the unit is 1/256 of a character;
                // AutoSizeColumn in CreateExcel replaces it later.
                sheet.SetColumnWidth(i, 2560);
                row.CreateCell(i).SetCellValue(table.Columns[i].ColumnName);
            }
        }

        static void CreateBody(ISheet sheet, DataTable table)
        {
            // Sheet row 0 holds the header, so table row i-1 goes to sheet row i; a 3-row table
            // fills sheet rows 1 to 3.
            for (int i = 1; i <= table.Rows.Count; i++)
            {
                DataRow dr = table.Rows[i - 1];
                IRow row = sheet.CreateRow(i);
                foreach (DataColumn column in table.Columns)
                {
                    int n = column.Ordinal;
                    ICell cell = row.CreateCell(n);
                    // Null and DBNull values leave an empty cell; any other value must be a string
                    // or the cast throws.
                    if (dr[n] != null && dr[n] != System.DBNull.Value)
                    {
                        cell.SetCellValue((string)dr[n]);
                    }
                }
            }
        }

        public static void CreateExcel(DataTable dt, string path)
        {
            HSSFWorkbook workbook = new HSSFWorkbook();

            DocumentSummaryInformation dsi = PropertySetFactory.CreateDocumentSummaryInformation();
            dsi.Company = "Torvolor";

            SummaryInformation si = PropertySetFactory.CreateSummaryInformation();
            si.Title = Path.GetFileName(path);
            si.Author = "Torvolor";
            si.ApplicationName = "文件名精灵";

            // The summary information is attached only to the HSSF workbook, so only .xls output
            // carries it.
            workbook.SummaryInformation = si;

            // 按扩展名写 .xlsx 或 .xls
            IWorkbook book = Path.GetExtension(path).ToLower() == ".xlsx" ? new XSSFWorkbook() : (IWorkbook)workbook;
            // An empty or null TableName falls back to the sheet name "Sheet1".
            ISheet sheet = string.IsNullOrEmpty(dt.TableName) ? book.CreateSheet("Sheet1") : book.CreateSheet(dt.TableName);
            
            CreateHeader(sheet, dt);
            CreateBody(sheet, dt);

            for (int i = 0; i < dt.Columns.Count;i++)
            {
                sheet.AutoSizeColumn(i);
            }

            // FileMode.Create truncates an existing file, so any earlier content is lost.
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                book.Write(fs);
            }
        }
    }
}
