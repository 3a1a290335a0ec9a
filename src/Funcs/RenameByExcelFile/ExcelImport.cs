using System;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Spirit.Funcs.RenameByExcelFile
{
    public class ExcelImport
    {
        /// <summary>
        /// Reads only the first sheet, with row 0 as the header. Throws on a missing file, on a
        /// name without .xls/.xlsx, or when the 新文件名 or 文件完整路径 column is missing.
        /// </summary>
        public static DataTable GetDataTable(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path)) { throw new Exception(@"指定的文件" + Path.GetFileName(path) + @"不存在!"); }
            string fileFullName = Path.GetFileName(path).ToLower();
            using (FileStream fs = File.OpenRead(path))
            {
                IWorkbook workbook = null;
                // ".xlsx" is tested first because ".xls" also occurs inside ".xlsx". The match can
                // be anywhere after the first character, so "a.xlsx.bak" opens as XSSF.
                if (fileFullName.IndexOf(@".xlsx") > 0)
                {
                    workbook = new XSSFWorkbook(fs);
                }
                else if (fileFullName.IndexOf(@".xls") > 0)
                {
                    workbook = new HSSFWorkbook(fs);
                }
                else
                {
                    throw new Exception(@"指定的文件" + Path.GetFileName(path) + @"不是Excel文件!");
                }

                ISheet sheet = workbook.GetSheetAt(0);
                sheet.ForceFormulaRecalculation = true;

                DataTable returnValue = new DataTable();

                // An empty first row yields null here, and the next line then throws.
                IRow headerRow = sheet.GetRow(0);//标题行 
                // LastCellNum is one past the last cell index, so the loop uses <.
                int cellCount = headerRow.LastCellNum;
                returnValue.Columns.Add("新文件名");
                returnValue.Columns.Add("文件完整路径");
                returnValue.Columns.Add("查找值");
                int newCol = -1;
                int pathCol = -1;
                int findCol = -1;
                int extCol = -1;
                // If a header name repeats, the rightmost column wins.
                for (int j = headerRow.FirstCellNum; j < cellCount; j++)
                {
                    string v = GetRowString(headerRow, j).Trim();
                    if (v == "新文件名")
                    {
                        newCol = j;
                    }
                    else if (v == "文件完整路径")
                    {
                        pathCol = j;
                    }
                    else if (v == "查找值")
                    {
                        findCol = j;
                    }
                    else if (v == "后缀")
                    {
                        extCol = j;
                    }
                }

                // 后缀 exists in the result only when the sheet has it; callers test
                // Columns.Contains("后缀").
                if (extCol >= 0)
                {
                    returnValue.Columns.Add("后缀");
                }

                if (newCol < 0)
                {
                    throw new Exception("表格中缺少“新文件名”列!");
                }


                if (pathCol < 0)
                {
                    throw new Exception("表格中缺少“文件完整路径”列!");
                }

                // LastRowNum is the zero-based index of the last row, so the bound is inclusive.
                // Missing rows read as "" and are skipped below.
                for (int i = 1; i <= sheet.LastRowNum; i++)
                {
                    IRow row = sheet.GetRow(i);
                    DataRow dataRow = returnValue.NewRow();
                    string newFileName = GetRowString(row, newCol);
                    string oldPath = GetRowString(row, pathCol);
                    string newFindValue = GetRowString(row, findCol);
                    // Rows lacking a new name or a path are dropped without notice. 查找值 is
                    // optional and becomes "".
                    if (newFileName != "" && oldPath != "")
                    {
                        dataRow["新文件名"] = newFileName;
                        dataRow["文件完整路径"] = oldPath;
                        dataRow["查找值"] = newFindValue;
                        if (extCol >= 0)
                        {
                            dataRow["后缀"] = GetRowString(row, extCol);
                        }
                        returnValue.Rows.Add(dataRow);
                    }
                }

                workbook = null;
                sheet = null;
                return returnValue;
            }
        }

        /// <summary>
        /// Returns "" for a negative index, a missing row or a missing cell. Formula cells are
        /// switched to string type in the loaded workbook before they are read.
        /// </summary>
        static string GetRowString(IRow row, int i)
        {
            if (i < 0 || row == null) { return ""; }
            string value = "";
            if (row.GetCell(i) != null)
            {
                if (row.GetCell(i).CellType == CellType.Formula)
                {
                    row.GetCell(i).SetCellType(CellType.String);
                    value = row.GetCell(i).StringCellValue;
                }
                else
                {
                    value = row.GetCell(i).ToString();
                }
            }
            return value;

        }
    }
}
