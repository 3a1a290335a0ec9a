/*
 * Loads the first sheet of an .xls or .xlsx workbook into a one-column DataTable whose column is
 * named "A". The header row decides which sheet column is read. The cell text from that column in
 * each later row then becomes a table row, and blank cells are dropped. GetCellString returns the
 * text of a cell, including a formula cell, and returns an empty string when the row or cell is
 * missing.
 */
using System;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Spirit.Funcs.BatchCreating.BatchCreatingFiles
{
    public class ExcelImport
    {
        public static DataTable GetDataTable(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path)) throw new Exception("找不到文件：" + System.IO.Path.GetFileName(path));
            string file_name = Path.GetFileName(path);
            using (FileStream file = File.OpenRead(path))
            {
                //判断是否是2007(xlsx)版本或者2003(xls)版本
                IWorkbook wb = null;
                // ".xlsx" is tested first because ".xls" also appears inside names such as
                // "list.xlsx".
                if (file_name.IndexOf(".xlsx") > 0)
                {
                    //2007版本
                    wb = new XSSFWorkbook(file);
                }
                else if (file_name.IndexOf(".xls") > 0)
                {
                    //2003版本
                    wb = new HSSFWorkbook(file);
                }
                IRow r; DataRow dr;
                //获取sheet1数据
                ISheet s = wb.GetSheetAt(0);
                s.ForceFormulaRecalculation = true;
                DataTable dt = new DataTable();
                r = s.GetRow(0);

                int cellCount = r.LastCellNum;
                dt.Columns.Add("A");

                // The column stays at index 0 when no header reads "A". If several headers do, the
                // last one wins, so headers "id | A | a" give 2.
                int aColIndex = 0;
                int start = -1;
                for (int c = r.FirstCellNum; c < cellCount; c++)
                {
                    ICell headerCell = r.GetCell(c);
                    if (headerCell == null) continue;
                    string sA = headerCell.StringCellValue.Trim();
                    if (sA == "A" || sA == "a") aColIndex = c;
                }
                if (aColIndex >= 0) start = aColIndex;

                // Row 0 is the header, so data starts at 1, and LastRowNum is inclusive.
                for (int i = 1; i <= s.LastRowNum; i++)
                {
                    r = s.GetRow(i);
                    dr = dt.NewRow();
                    string a = GetCellString(r, start);
                    // A row whose chosen cell is missing or empty adds nothing.
                    if (a == "") continue;
                    dr["A"] = a;
                    dt.Rows.Add(dr);
                }
                wb = null;
                s = null;
                return dt;
            }
        }
        /// <summary>
        /// 取单元格的文本；公式单元格先转为字符串类型再取值
        /// </summary>
        /// <param name="r"></param>
        /// <param name="k"></param>
        /// <returns></returns>
        private static string GetCellString(IRow r, int k)
        {
            string s = "";
            if (r != null && r.GetCell(k) != null)
            {
                // A formula cell is switched to string type so its stored text can be read, which
                // changes that cell in the in-memory workbook.
                if (r.GetCell(k).CellType == CellType.Formula)
                {
                    r.GetCell(k).SetCellType(CellType.String);
                    s = r.GetCell(k).StringCellValue;
                }
                else
                {
                    s = r.GetCell(k).ToString();
                }
            }
            return s;
        }
    }
}
