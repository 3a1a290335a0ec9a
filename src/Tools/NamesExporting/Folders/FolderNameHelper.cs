/*
 * Turns each row of a DataTable into one string and returns them in row order. For each row it
 * takes the "ColumnFileName" field or the "ColumnPathFile" field, depending on the requested type.
 */
using System.Collections.Generic;
using System.Data;

namespace Spirit.Tools.NamesExporting.Folders
{
    public class FolderNameHelper
    {
        public static List<string> BuildNames(DataTable dataTable, NamesExportingType folderNameType)
        {
            var list = new List<string>();
            foreach (DataRow dr in dataTable.Rows)
            {
                string folderPath = (string)dr["ColumnPathFile"];
                string folderName = (string)dr["ColumnFileName"];
                // Any other NamesExportingType adds an empty string, so the list still has exactly
                // one entry per row.
                string adaptedPath = "";
                switch (folderNameType)
                {
                    case NamesExportingType.FolderName:
                        adaptedPath = folderName;
                        break;
                    case NamesExportingType.FolderFullPath:
                        adaptedPath = folderPath;
                        break;
                }
                list.Add(adaptedPath);
            }
            return list;
        }
    }
}
