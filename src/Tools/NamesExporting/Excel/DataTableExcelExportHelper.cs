/*
 * Writes a DataTable to a single-sheet .xls workbook with NPOI. Export builds the workbook, sets
 * its summary title from the file name, and names the sheet after the table, or "Sheet1" when the
 * table has no name. It then calls WriteHeader for row 0 and WriteRows for the rows below, and
 * saves to the file, replacing any existing one. Every cell value is written as a string.
 */
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System;
using System.Data;
using System.IO;

namespace Spirit.Tools.NamesExporting.Excel
{
    class DataTableExcelExportHelper
    {
        static void WriteHeader(ISheet sh, DataTable table)
        {
            IRow headerRow = sh.CreateRow(0);
            for (int i = 0; i < table.Columns.Count; i++)
            {
                // Width is in 1/256ths of a character, so 2560 is about 10 characters.
                sh.SetColumnWidth(i, 2560);

                //填充表头
                var cell = headerRow.CreateCell(i);
                cell.SetCellValue(table.Columns[i].ColumnName);
            }
        }

        static void WriteRows(ISheet sh, DataTable table)
        {
            // Sheet row i holds table row i-1 because row 0 is the header. For example, table row
            // 0 goes to sheet row 1.
            for (int i = 1; i <= table.Rows.Count; i++)
            {
                DataRow dataRow = table.Rows[i - 1];

                IRow sheetRow = sh.CreateRow(i);

                foreach (DataColumn dataColumn in table.Columns)
                {
                    int columnIndex = dataColumn.Ordinal;
                    var cell = sheetRow.CreateCell(columnIndex);
                    // Null and DBNull values leave an empty cell. Any other value must be a
                    // string, because the cast throws for other types.
                    if (dataRow[columnIndex] != null && dataRow[columnIndex] != DBNull.Value)
                    {
                        cell.SetCellValue((string)dataRow[columnIndex]);
                    }
                }

            }
        }

        public static void Export(DataTable table, string fileName)
        {
            HSSFWorkbook workbook = new HSSFWorkbook();

            //填写workbook的文档信息（可选填）
            DocumentSummaryInformation dsi = PropertySetFactory.CreateDocumentSummaryInformation();
            dsi.Company = "";
            SummaryInformation si = PropertySetFactory.CreateSummaryInformation();
            si.Title = Path.GetFileName(fileName);
            si.Author = "";
            si.ApplicationName = "Excel导出工具 Export By Spirit";
            workbook.SummaryInformation = si;

            ISheet sh = string.IsNullOrEmpty(table.TableName)
                              ? workbook.CreateSheet("Sheet1")
                              : workbook.CreateSheet(table.TableName);

            WriteHeader(sh, table);
            WriteRows(sh, table);

            // Only the first column is auto-sized, and it runs after the rows are filled so their
            // text is measured. The other columns keep the width set in WriteHeader.
            sh.AutoSizeColumn(0);

            // FileMode.Create overwrites an existing file of the same name.
            using (FileStream fileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(fileStream);
            }


        }
    }
}
