using System;
using System.Runtime.CompilerServices;

namespace Spirit.Funcs.RenameByExcelFile.Files
{
    [Serializable]
    public class ExportConfigInfo
    {
        private bool withPath;
        private bool extraExtension;
        public bool WithPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return withPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                withPath = value;
            }
        }
        public bool ExtraExtension
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return extraExtension;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                extraExtension = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExportConfigInfo()
        {
            WithPath = true;
            ExtraExtension = true;
        }
    }
}
