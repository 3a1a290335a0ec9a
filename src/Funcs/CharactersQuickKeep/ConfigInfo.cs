/*
 * Holds the choice of characters to keep when names are filtered: one flag per character class,
 * plus Custom, whose literal characters are in Extra. A new instance keeps every class and has an
 * empty Extra.
 */
namespace Spirit.Funcs.CharactersQuickKeep
{
    public class ConfigInfo
    {
        public ConfigInfo()
        {
            this.Chinese = true;
            this.Digit = true;
            this.Letter = true;
            this.Space = true;
            this.Custom = true;
            this.Extra = "";
        }

        /// <summary>
        /// 汉字。
        /// </summary>
        public bool Chinese
        {
            get;
            set;
        }

        /// <summary>
        /// 数字。
        /// </summary>
        public bool Digit
        {
            get;
            set;
        }

        /// <summary>
        /// 英文字母。
        /// </summary>
        public bool Letter
        {
            get;
            set;
        }

        /// <summary>
        /// 空格。
        /// </summary>
        public bool Space { get; set; }

        public bool Custom { get; set; }

        public string Extra { get; set; }
    }
}
