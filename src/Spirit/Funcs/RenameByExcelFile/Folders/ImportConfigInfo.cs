/*
 * Serializable holder for three string settings (a default path, an Excel file name and a log file
 * name), each starting as an empty string.
 */
using System;

namespace Spirit.Funcs.RenameByExcelFile.Folders
{
    [Serializable]
    public class ImportConfigInfo
    {
        private string defaultPath;
        private string excelFileName;
        private string logFileName;
        public string DefaultPath
        {
            get
            {
                return defaultPath;
            }
            set
            {
                defaultPath = value;
            }
        }

        public string ExcelFileName
        {
            get
            {
                return excelFileName;
            }
            set
            {
                excelFileName = value;
            }
        }

        public string LogFileName
        {
            get
            {
                return logFileName;
            }
            set
            {
                logFileName = value;
            }
        }

        /// <summary>
        /// Each field starts as an empty string, so a fresh instance returns no nulls until a
        /// caller assigns one.
        /// </summary>
        public ImportConfigInfo()
        {
            DefaultPath = "";
            ExcelFileName = "";
            LogFileName = "";
        }
    }
}
