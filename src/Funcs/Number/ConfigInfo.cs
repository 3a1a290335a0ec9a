namespace Spirit.Funcs.Number
{
    /// <summary>
    /// 序号配置
    /// </summary>
    public class ConfigInfo
    {
        /// <summary>
        /// 组合样式
        /// </summary>
        public NumStyle Style { get; set; }

        /// <summary>
        /// 新文件名前缀
        /// </summary>
        public string NewNamePrefix { get; set; }

        /// <summary>
        /// 新文件名后缀
        /// </summary>
        public string  NewNameSuffix { get; set; }

        /// <summary>
        /// 自定义
        /// </summary>
        public string Custom { get; set; }

        /// <summary>
        /// 起始值，可以为负数
        /// </summary>
        public int? Start { get; set; }

        /// <summary>
        /// 每次增量，可以为负数
        /// </summary>
        public int? Increment { get; set; }

        /// <summary>
        /// 位数
        /// </summary>
        public int? Bits { get; set; }

        /// <summary>
        /// 附加值
        /// </summary>
        public string Addition { get; set; }

        /// <summary>
        /// 初始化 ConfigInfo 类的新实例
        /// </summary>
        public ConfigInfo()
        {
            Style = NumStyle.NewNameAndNum;
            // With Start and Increment both 1, a fresh instance numbers 1, 2, 3 and so on.
            Start = 1;
            Increment = 1;
            // Bits is left null, so callers must handle a missing digit count.
            Bits = null;
            // Addition starts empty, while NewNamePrefix, NewNameSuffix and Custom stay null.
            Addition = "";
        }
    }
}
