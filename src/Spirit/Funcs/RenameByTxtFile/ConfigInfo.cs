/*
 * Holds the settings for renaming from text files. The constructor starts all four path strings
 * empty rather than null. Among the three encoding flags it sets only UTF8, leaving GB2312 and GBK
 * false.
 */
namespace Spirit.Funcs.RenameByTxtFile
{
    /// <summary>
    /// 文本改名的配置信息
    /// </summary>
    public class ConfigInfo
    {
        /// <summary>默认路径</summary>
        public string DefaultPath { get; set; }

        /// <summary>原名称文件</summary>
        public string OldNamesFileName { get; set; }

        /// <summary>新名称文件</summary>
        public string NewNamesFileName { get; set; }

        /// <summary>日志文件</summary>
        public string LogFileName { get; set; }

        /// <summary>
        /// The three encoding flags are independent properties, and nothing here keeps more than
        /// one of them from being true.
        /// </summary>
        public bool GB2312 { get; set; }

        public bool GBK { get; set; }

        public bool UTF8 { get; set; }

        public ConfigInfo()
        {
            DefaultPath = string.Empty;
            OldNamesFileName = string.Empty;
            NewNamesFileName = string.Empty;
            LogFileName = string.Empty;
            UTF8 = true;
        }
    }
}
