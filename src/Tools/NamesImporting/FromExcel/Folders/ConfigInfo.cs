namespace Spirit.Tools.NamesImporting.FromExcel.Folders
{
    /// <summary>
    /// 配置信息。
    /// </summary>
    public class ConfigInfo
    {

        private string m_FileName;  // Excel文件名。
        private int m_ColumnIndex;  // Excel数据所在列。

        /// <summary>
        /// 获取或设置Excel文件名。
        /// </summary>
        public string FileName
        {
            get { return m_FileName; }
            set { m_FileName = value; }
        }

        /// <summary>
        /// 获取或设置Excel数据列索引。
        /// </summary>
        public int ColumnIndex
        {
            get { return m_ColumnIndex; }
            // No range check is done, so zero or negative values are stored as given.
            set { m_ColumnIndex = value; }
        }

        /// <summary>
        /// 初始化 ConfigInfo 类的新实例。
        /// </summary>
        public ConfigInfo() 
        {
            // Starts as an empty string rather than null, so reading it before assignment never
            // returns null.
            this.FileName = "";
            this.ColumnIndex = 1;
        }
    }
}
