/*
 * Reads the first worksheet of an .xls or .xlsx file and turns one chosen column into a one-column
 * DataTable, one table row per sheet row after the first. GetDataTable picks the NPOI workbook
 * type from the file name and walks rows 1 through LastRowNum. For each row it asks SerializeRow
 * for the text of the cell at the zero-based position derived from the caller's one-based column
 * number. Missing rows or cells become empty strings, so the row count follows the sheet's row
 * range rather than the number of filled cells.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;

using NPOI.HSSF.UserModel;//操作.xls用到的命名空间
using NPOI.XSSF.UserModel;//操作.xlsx用到的命名空间
using NPOI.SS.UserModel;
using NPOI.SS;//单元格合并用到的命名空间

namespace Spirit.Tools.NamesImporting.FromExcel
{
    /// <summary>
    /// Excel 操作类。
    /// </summary>
    public class ExcelImport
    {
        /// <summary>
        /// 获取数据源。
        /// </summary>
        /// <param name="path">Excel文件路径。</param>
        /// <param name="columnIndex">列的下标。</param>
        /// <returns>数据源。</returns>
        public static DataTable GetDataTable(string path, int columnIndex)
        {
            // A null or empty path and a path to a missing file both end in this same exception.
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                throw new Exception("指定的数据文件“" + Path.GetFileName(path) + "”不存在，请确认文件名和路径是否正确。");
            }

            string fileName = Path.GetFileName(path).ToLower();

            using (FileStream fs = File.OpenRead(path))
            {
                //新建接口 ，打开excel(.xls|.xlsx)
                IWorkbook workbook = null;
                // ".xlsx" is tested first because ".xls" is a substring of it, so "list.xlsx"
                // would otherwise match the older format; IndexOf > 0 also rejects a name that
                // starts with the extension text.
                if (fileName.IndexOf(".xlsx") > 0) // 2007版本 
                {
                    workbook = new XSSFWorkbook(fs);
                }
                else if (fileName.IndexOf(".xls") > 0) // 2003版本 
                {
                    workbook = new HSSFWorkbook(fs);
                }


                // Only the first worksheet is read; any other sheets are ignored.
                ISheet sheet = workbook.GetSheetAt(0);
                sheet.ForceFormulaRecalculation = true;

                DataTable dt = new DataTable();

                // 添加列。
                dt.Columns.Add("第n列");

                // 添加所有行。
                for (int i = 1; i <= sheet.LastRowNum; i++)
                {
                    // The loop starts at 1, so sheet row 0 is skipped, and it includes LastRowNum;
                    // GetRow gives null for rows with no data, which SerializeRow turns into an
                    // empty string.
                    IRow r = sheet.GetRow(i);
                    DataRow drToFill = dt.NewRow();

                    // Converts the one-based column to NPOI's zero-based cell index, e.g. column 1
                    // gives cell 0, the sheet's column A.
                    string value = SerializeRow(r, columnIndex - 1);

                    drToFill["第n列"] = value;
                    dt.Rows.Add(drToFill);
                }
                workbook = null;
                sheet = null;

                return dt;
            }
        }


        /// <summary>
        /// 序列化行。
        /// </summary>
        /// <param name="row">行。</param>
        private static string SerializeRow(IRow row, int index)
        {
            string cellText = "";
            if (row == null)
            {
                return cellText;
            }
            if (row.GetCell(index) != null)
            {
                if (row.GetCell(index).CellType == CellType.Formula)
                {
                    //公式类型的单元格先用SetCellType设置为string类型，再用StringCellValue获取
                    row.GetCell(index).SetCellType(CellType.String);
                    cellText = row.GetCell(index).StringCellValue;
                }
                else
                {
                    // Non-formula cells use their ToString text, e.g. a numeric cell holding 12
                    // yields "12".
                    cellText = row.GetCell(index).ToString();
                }
            }
            return cellText;
        }
    }
}
