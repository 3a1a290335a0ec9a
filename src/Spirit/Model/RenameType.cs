namespace Spirit.Model
{
    /// <summary>
    /// 列表中是文件还是文件夹（Files、Single、Practical、ByFilename 是 File 的别名）
    /// </summary>
    public enum RenameType
    {
        File,
        Folder,
        /// <summary>
        /// The aliases share File's value, so they cannot be separate switch cases.
        /// </summary>
        Files = File,
        Single = File,
        Practical = File,
        ByFilename = File
    }
}
