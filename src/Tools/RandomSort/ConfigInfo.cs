namespace Spirit.Tools.RandomSort
{
    /// <summary>
    /// 随机排序的设置
    /// </summary>
    public class ConfigInfo
    {
        /// <summary>
        /// 工作地址
        /// </summary>
        public string Path { get; set; } = "";

        /// <summary>
        /// 包含所有子目录
        /// </summary>
        public bool AllDirectories { get; set; }

        /// <summary>
        /// 随机化文件
        /// </summary>
        public bool RandomFiles { get; set; } = true;

        /// <summary>
        /// 随机化目录
        /// </summary>
        public bool RandomFolders { get; set; }

        /// <summary>
        /// 改创建时间
        /// </summary>
        public bool CreationTime { get; set; }

        /// <summary>
        /// 改修改时间
        /// </summary>
        public bool LastWriteTime { get; set; } = true;
    }
}
