/*
 * Asks the Windows shell, through SHGetFileInfo, for the icon it shows for a path and wraps the
 * returned handle as an Icon. GetIcon picks small or large icon flags and fills a ShFileInfo
 * structure laid out to match the native one. It then reads that structure's icon handle.
 */
using System;
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Spirit.Utils.Common
{
    /// <summary>
    /// 文件图标
    /// </summary>
    internal partial class FileIconHelper
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct ShFileInfo
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.LPStr)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.LPStr)]
            public string szTypeName;
            /// <summary>
            /// The argument is not read; the constructor exists so that every field has a value
            /// before the struct is passed out.
            /// </summary>
            public ShFileInfo(bool init)
            {
                hIcon = IntPtr.Zero;
                iIcon = 0;
                dwAttributes = 0u;
                szDisplayName = "";
                szTypeName = "";
            }
        }

        [DllImportAttribute("Shell32.dll", EntryPoint = "SHGetFileInfo")]
        private static extern int SHGetFileInfo(string pszPath, uint dwFileAttributes, out ShFileInfo psfi, uint cbFileInfo, FileInfoFlags uFlags);

        /// <summary>
        /// 捕获Icon
        /// </summary>
        /// <param name="path">文件路径</param>
        /// <param name="large">是否大图标</param>
        /// <returns></returns>
        public static Icon GetIcon(string path, bool large)
        {
            ShFileInfo info = new ShFileInfo(true);
            int size = Marshal.SizeOf(info);
            FileInfoFlags flags;
            if (large)
            {
                // get large icon
                flags = FileInfoFlags.SHGFI_ICON | FileInfoFlags.SHGFI_LARGEICON | FileInfoFlags.SHGFI_USEFILEATTRIBUTES;
            }
            else
            {
                // get small icon
                flags = FileInfoFlags.SHGFI_ICON | FileInfoFlags.SHGFI_SMALLICON | FileInfoFlags.SHGFI_USEFILEATTRIBUTES;
            }
            // SHGFI_USEFILEATTRIBUTES makes the shell decide from the path and the given
            // attributes, so the file does not have to exist. The marshaled size of the struct is
            // passed as cbFileInfo.
            SHGetFileInfo(path, 256u, out info, (uint)size, flags);
            return Icon.FromHandle(info.hIcon);
        }
    }

}
