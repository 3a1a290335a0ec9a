using System.Collections.Generic;
using System.Data;
using System.IO;

namespace Spirit.Tools.NamesExporting.Files
{
    /// <summary>
    /// Builds the exported name list from the rows of the file list table.
    /// </summary>
    public class FileNameHelper
    {
        /// <summary>
        /// Returns one entry per row, in row order, so the list lines up with the table's rows.
        /// Each row must hold string values in "ColumnPathFile" and "ColumnFileName"; any other
        /// value fails the cast.
        /// </summary>
        public static List<string> BuildNames(DataTable dataTable, NamesExportingType fileNameType)
        {
            var list = new List<string>();
            foreach (DataRow dr in dataTable.Rows)
            {
                string filePath = (string)dr["ColumnPathFile"];
                string fileName = (string)dr["ColumnFileName"];
                switch (fileNameType)
                {
                    case NamesExportingType.FileNameWithoutExtension:
                        // Example: "report.final.txt" gives "report.final", because only the last
                        // extension is removed.
                        list.Add(Path.GetFileNameWithoutExtension(fileName));
                        break;
                    case NamesExportingType.FileFullPath:
                        list.Add(filePath);
                        break;
                    // FileName and any value not listed above export the plain file name.
                    default:
                        list.Add(fileName);
                        break;
                }
            }
            return list;
        }
    }
}
