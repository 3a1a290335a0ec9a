/*
 * Serializable settings for Excel import: a default folder, an Excel file name and a log file
 * name, each starting as an empty string rather than null.
 */
using System;

namespace Spirit.Funcs.RenameByExcelFile.Files
{
    [Serializable]
    public class ImportConfigInfo
    {
        public string DefaultPath { set; get; }

        public string ExcelFileName { set; get; }

        public string LogFileName { set; get; }

        public ImportConfigInfo()
        {
            DefaultPath = string.Empty;
            ExcelFileName = string.Empty;
            LogFileName = string.Empty;
        }
    }
}
