namespace Spirit.Funcs.RenameByExcelFile.Folders
{
    /// <summary>
    /// 文件名精灵的文字
    /// </summary>
    public static class 文件名精灵
    {
        public static string LabelSave = "保存为Excel文件";
    }
}
