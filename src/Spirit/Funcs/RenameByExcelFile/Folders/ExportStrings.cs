namespace Spirit.Funcs.RenameByExcelFile.Folders
{
    /// <summary>
    /// 导出窗口的文字
    /// </summary>
    public static class ExportStrings
    {
        /// <summary>
        /// Title of the save dialog in FrmExport; a static field rather than a const, so it can be
        /// reassigned at runtime.
        /// </summary>
        public static string LabelSave = "保存为Excel文件";
    }
}
