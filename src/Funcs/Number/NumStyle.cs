namespace Spirit.Funcs.Number
{
    /// <summary>
    /// 编号组合样式
    /// </summary>
    public enum NumStyle
    {
        /// <summary>
        /// 新文件名+编号
        /// </summary>
        NewNameAndNum,

        /// <summary>
        /// 编号+新文件名
        /// </summary>
        NumAndNewName,

        /// <summary>
        /// 编号+原名
        /// </summary>
        NumAndOldName,

        /// <summary>
        /// 原名+编号
        /// </summary>
        OldNameAndNum,

        /// <summary>
        /// 自定义
        /// </summary>
        Custom
    }
}
