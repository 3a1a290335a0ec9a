/*
 * Declares inside FileIconHelper flags that can be combined with a bitwise OR. LARGEICON is zero,
 * so it applies whenever SMALLICON is not set.
 */
using System;

namespace Spirit.Utils.Common
{
    internal partial class FileIconHelper
    {
        [Flags]
        private enum FileInfoFlags : uint
        {
            SHGFI_LARGEICON = 0x0,
            SHGFI_SMALLICON = 0x1,
            SHGFI_USEFILEATTRIBUTES = 0x10,
            SHGFI_ICON = 0x100
        }
    }
}
