/*
 * Holds the two export options that FrmExport saves and restores between runs, in a class marked
 * Serializable.
 */
using System;

namespace Spirit.Funcs.RenameByExcelFile.Files
{
    [Serializable]
    public class ExportConfigInfo
    {
        private bool withPath;
        private bool extraExtension;
        public bool WithPath
        {
            get
            {
                return withPath;
            }
            set
            {
                withPath = value;
            }
        }
        public bool ExtraExtension
        {
            get
            {
                return extraExtension;
            }
            set
            {
                extraExtension = value;
            }
        }

        /// <summary>
        /// Both options start true, so a fresh instance ticks both checkboxes when no saved
        /// settings are found.
        /// </summary>
        public ExportConfigInfo()
        {
            WithPath = true;
            ExtraExtension = true;
        }
    }
}
