/*
 * Holds the replace options that FrmRun reads: the find text, the replacement, case sensitivity,
 * and whether Find is a regular expression.
 */
namespace Spirit.Funcs.CharactersReplace
{
    public class ConfigInfo
    {
        public string Find { get; set; }
        public string Replace { get; set; }
        public bool Case { get; set; }
        public bool Regex { get; set; }

        public ConfigInfo()
        {
            this.Find = "";
            this.Replace = "";
            this.Case = false;
            this.Regex = false;
        }
    }
}
