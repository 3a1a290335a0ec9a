/*
 * Serializable export setting for the Folders dialog; WithPath starts as true, so full paths are
 * exported by default.
 */
using System;

namespace Spirit.Funcs.RenameByExcelFile.Folders
{
    [Serializable]
    public class ExportConfigInfo
    {
        bool _withPath;

        public ExportConfigInfo()
        {
            _withPath = true;
        }

        public bool WithPath
        {
            get { return _withPath; }
            set { _withPath = value; }
        }
    }
}
