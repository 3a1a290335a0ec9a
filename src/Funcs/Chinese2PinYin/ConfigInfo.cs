
/*
 * Holds pinyin conversion options: five case-style flags, of which FrmRun uses the first true one
 * in its checking order, plus a space-separation flag.
 */
namespace Spirit.Funcs.Chinese2PinYin
{
    public class ConfigInfo
    {
        public bool AllLower { get; set; }

        public bool AllUpper { get; set; }

        public bool CamelStyle { get; set; }

        public bool FirstUpper { get; set; }

        public bool FirstLower { get; set; }

        public bool SeparateWithSpace { get; set; }


        public ConfigInfo()
        {
        }

    }
}
