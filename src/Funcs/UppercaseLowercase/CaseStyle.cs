namespace Spirit.Funcs.UppercaseLowercase
{
    /// <summary>
    /// 大小写样式
    /// </summary>
    public enum CaseStyle
    {
        /// <summary>
        /// Unchanged comes first, so it is the enum's zero default value.
        /// </summary>
        Unchanged,
        Uppercase,
        Lowercase,
        TitleCase
    }
}
