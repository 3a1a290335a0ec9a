namespace Spirit.Funcs.SortByNumber
{
    /// <summary>
    /// 配置信息
    /// </summary>
    public class ConfigInfo
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ConfigInfo()
        {
            OriginalColumn = false;
            PreviewColumn = true;
            // Of the four order flags, only FrontToBackAsc starts enabled, so a new config has
            // exactly one order selected.
            FrontToBackAsc = true;
            FrontToBackDesc = false;
            BackToFrontAsc = false;
            BackToFrontDesc = false;
            // All four indexes default to 1, following the ordinal counting ("which number") in
            // their property comments rather than a 0-based offset.
            FrontToBackAscIndex = 1;
            FrontToBackDescIndex = 1;
            BackToFrontAscIndex = 1;
            BackToFrontDescIndex = 1;
            // Minus signs, decimals and thousands separators all start off, so a new config begins
            // with plain digits only.
            WithMinus = false;
            WithDecimal = false;
            WithThousandth = false;
        }

        /// <summary>
        /// 原列名
        /// </summary>
        public bool OriginalColumn { get; set; }

        /// <summary>
        /// 预览列名
        /// </summary>
        public bool PreviewColumn { get; set; }

        /// <summary>
        /// 正序
        /// </summary>
        public bool FrontToBackAsc { get; set; }

        /// <summary>
        /// 逆序
        /// </summary>
        public bool FrontToBackDesc { get; set; }

        /// <summary>
        /// 倒序
        /// </summary>
        public bool BackToFrontAsc { get; set; }

        /// <summary>
        /// 倒序
        /// </summary>
        public bool BackToFrontDesc { get; set; }

        /// <summary>
        /// 正序下标（按第几个数字排序的那第几个数字）
        /// </summary>
        public int FrontToBackAscIndex { get; set; }

        /// <summary>
        /// 逆序下标（按第几个数字排序的那第几个数字）
        /// </summary>
        public int FrontToBackDescIndex { get; set; }

        /// <summary>
        /// 正序下标 (倒数第几个数字)
        /// </summary>
        public int BackToFrontAscIndex { get; set; }

        /// <summary>
        /// 倒序下标 (倒数第几个数字)
        /// </summary>
        public int BackToFrontDescIndex { get; set; }

        /// <summary>
        /// 是否带负数
        /// </summary>
        public bool WithMinus { get; set; }

        /// <summary>
        /// 是否带小数
        /// </summary>
        public bool WithDecimal { get; set; }

        /// <summary>
        /// 是否带千分位
        /// </summary>
        public bool WithThousandth { get; set; }
    }
}
