namespace Spirit.Funcs.CharactersRearrange
{
    /// <summary>
    /// 重排格式中的一个 {…} 及其取得的值
    /// </summary>
    public class RearrangementInfo
    {
        /// <summary>
        /// Both properties are null until set.
        /// </summary>
        public string Pattern { get; set; }

        public string NewValue { get; set; }
    }
}
