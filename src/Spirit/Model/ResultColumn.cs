namespace Spirit.Model
{
    /// <summary>
    /// 重命名结果列（新名称）
    /// </summary>
    public static class ResultColumn
    {
        /// <summary>
        /// Same value as General.NewFileName and General.NewFolderName.
        /// </summary>
        public const string ColumnName = "ColumnFileNameTrim";
    }
}
