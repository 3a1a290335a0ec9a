using System;
using System.Runtime.CompilerServices;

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
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return defaultPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                defaultPath = value;
            }
        }

        public string ExcelFileName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return excelFileName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                excelFileName = value;
            }
        }

        public string LogFileName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return logFileName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                logFileName = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ImportConfigInfo()
        {
            DefaultPath = "";
            ExcelFileName = "";
            LogFileName = "";
        }
    }
}
