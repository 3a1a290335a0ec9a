/*
 * Holds the user's settings for deleting text around a chosen string: which side to cut, how many
 * edge characters to keep, and whether the string itself is removed.
 */
namespace Spirit.Funcs.CharactersDeletePlus
{
    public class ConfigInfo
    {
        /// <summary>欲删除字符串</summary>
        public string Str { get; set; }

        /// <summary>前部是否删除字符串</summary>
        public bool IsFront { get; set; }

        /// <summary>后部是否删除字符串</summary>
        public bool IsBack{ get; set; }

        /// <summary>前部字符串前是否保留前几位字符？保留几位？</summary>
        public int? FrontCount { get; set; }

        /// <summary>后部字符串后是否保留前几位字符？保留几位？</summary>
        public int? BackCount { get; set; }

        /// <summary>是否一并删掉欲删除字符串自身</summary>
        public bool DelSelf { get; set; }

        /// <summary>
        /// Defaults cut everything after the string, keep no trailing characters, and remove the
        /// string itself.
        /// </summary>
        public ConfigInfo()
        {
            Str = "";
            IsFront = false;
            IsBack = true;
            FrontCount = null;
            BackCount = null;
            DelSelf = true;
        }
    }
}
