/*
 * Plain data holder: a file name plus three boolean flags named UTF8, GBK and GB2312.
 */
namespace Spirit.Tools.NamesImporting.FromText.Files
{
    public class ConfigInfo
    {
        public string FileName { get; set; }

        public bool UTF8 { get; set; }

        public bool GBK { get; set; }

        public bool GB2312 { get; set; }
    }
}
