/*
 * Holds the Chinese interface text as public static fields, so any code can read, or reassign, the
 * captions and messages shown to users.
 */
namespace Spirit.Utils
{
    /// <summary>
    /// 界面文字
    /// </summary>
    public static class T
    {
        public static string Message = "提示";
        public static string CreatingFoldersByFileNames = "根据文件创建文件夹";
        public static string DateTimeSetting = "修改时间";
        public static string PleaseSelectAtLeastOneOfThreeTimeProperties = "请至少选择创建时间、修改时间、访问时间中的一项！";
        public static string YouCanUseWindowsExplorerToViewItIfItNeeded = "时间已修改，如有需要，可在资源管理器中查看。";
    }
}
