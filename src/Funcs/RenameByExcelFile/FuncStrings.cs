namespace Spirit.Funcs.RenameByExcelFile
{
    /// <summary>
    /// 表格改名的文字
    /// </summary>
    public static class FuncStrings
    {
        /// <summary>
        /// The same text also serves as the button text, menu text and image key in Lord.
        /// </summary>
        public static string Name = "表格改名";

        public static string ShortCut = string.Empty;

        public static string Export = "导出到Excel";

        public static string Import = "从Excel导入并重命名";
    }
}
