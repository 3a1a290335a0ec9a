namespace Spirit.Utils
{
    /// <summary>
    /// 界面文字
    /// </summary>
    public static class T
    {
        /// <summary>
        /// 根据文件创建文件夹
        /// </summary>
        public const string CreatingFoldersByFileNames = "根据文件创建文件夹";

        /// <summary>
        /// 消息框标题
        /// </summary>
        public const string Message = "提示";
    }
}
