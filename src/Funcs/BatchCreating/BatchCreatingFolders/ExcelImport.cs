/*
 * Reads one column of names from the first worksheet of an .xls or .xlsx file through NPOI and
 * returns them as a one-column DataTable named "name". Row 0 is scanned for a header reading
 * "name" or "名称" to choose the column, and every later row contributes its trimmed-free text if
 * non-empty. GetCellString is the shared reader for both the header and data cells, turning
 * formula cells into text.
 */
using System;
using System.IO;
using System.Data;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Spirit.Funcs.BatchCreating.BatchCreatingFolders
{
    public class ExcelImport
    {
        /// <summary>
        /// 读取第一个工作表中的名称列
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static DataTable GetDataTable(string path)
        {
            // Fails with an exception naming the file when the path is null, empty or points to no
            // existing file.
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                throw new Exception("文件【" + Path.GetFileName(path) + "】不存在");
            }
            // Lowercased so the extension test ignores case; ".xlsx" is tested before ".xls"
            // because "a.xlsx" also contains ".xls" and would otherwise be opened as the older
            // format.
            string filename = Path.GetFileName(path).ToLower();
            using (FileStream fs = File.OpenRead(path))
            {
                IWorkbook wk = null;
                //先判断是否为.xls或.xlsx
                if (filename.IndexOf(".xlsx") > 0) // 2007版本
                {
                    wk = new  XSSFWorkbook(fs);
                }
                else if (filename.IndexOf(".xls") > 0) // 2003版本
                {
                    wk = new HSSFWorkbook(fs);
                }
                //读取第一个sheet，当然也可以循环读取每个sheet
                ISheet sheet = wk.GetSheetAt(0);
                sheet.ForceFormulaRecalculation = true;
                //第一行为标题
                DataTable table = new DataTable();
                IRow headerRow = sheet.GetRow(0);
                // LastCellNum is one past the last cell index, so the loop below uses an exclusive
                // bound.
                int cellCount = headerRow.LastCellNum;

                table.Columns.Add("name");
                
                // -1 marks "no matching header"; nameCol then keeps its default 0, so the first
                // column is read when no header matches.
                int nameCell = -1;
                int nameCol  = 0;
                for (int j = headerRow.FirstCellNum; j < cellCount; j++)
                {
                    //如果遇到空值，就不再继续了
                    ICell headerCell = headerRow.GetCell(j);
                    if (headerCell == null)
                    {
                        // Scanning stops at the first missing header cell, so headers after a gap
                        // are never considered.
                        break;
                    }
                    string header = GetCellString(headerRow, j).Trim(); 
                    if (header == "name" || header == "名称")
                    {
                        // No break here, so the last matching header wins: "name" in column 1 and
                        // "名称" in column 3 selects column 3.
                        nameCell = j;
                    }
                }
                if(nameCell >= 0)
                {
                    nameCol = nameCell;
                }
                #region 获取表数据
                // Starts at 1 to skip the header row; LastRowNum is the index of the last row,
                // hence the inclusive bound.
                for (int i = 1; i <= sheet.LastRowNum; i++)
                {
                    IRow row = sheet.GetRow(i);
                    if (row == null) continue;
                    DataRow dataRow = table.NewRow();
                    string cvalue = GetCellString(row, nameCol);
                    // Rows whose name cell is missing or empty are skipped; values are not
                    // trimmed, so a cell holding only spaces is kept.
                    if(cvalue == "")
                    {
                        continue;
                    }
                    dataRow["name"]  = cvalue;
                    table.Rows.Add(dataRow);
                }
                #endregion
                
                wk = null;
                sheet = null;
                return table;
            }
        }

        /// <summary>
        /// 获取单元格的值，公式单元格按文本读取
        /// </summary>
        /// <param name="row"></param>
        /// <param name="j"></param>
        /// <returns></returns>
        private static string GetCellString(IRow row, int j)
        {
            string result = "";
            if (row.GetCell(j) != null)
            {
                if (row.GetCell(j).CellType == CellType.Formula)
                {
                    // The formula cell's type is changed in the in-memory workbook so its content
                    // can be read as a string.
                    row.GetCell(j).SetCellType(CellType.String);
                    result = row.GetCell(j).StringCellValue;
                }
                else
                {
                    result = row.GetCell(j).ToString();
                }
            }
            return result;
        }
        
    }

}
