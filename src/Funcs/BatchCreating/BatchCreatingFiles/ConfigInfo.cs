/*
 * Holds the settings for creating files in bulk: a template file, a save location, the file
 * listing names, a log file and an auto-delete flag.
 */
namespace Spirit.Funcs.BatchCreating.BatchCreatingFiles
{
    public class ConfigInfo
    {
        public string TemplateFileName { get; set; }

        public string SavePath { get; set; }

        /// <summary>
        /// 外部存储数据所在文件
        /// </summary>
        public string NamesFileName { get; set; }

        public string LogFileName { get; set; }
                

        public bool AutoDelete { get; set; }        

        /// <summary>
        /// Every string starts as empty rather than null, and AutoDelete starts off.
        /// </summary>
        public ConfigInfo()
        {
            TemplateFileName = "";
            SavePath = "";

            NamesFileName = "";
            LogFileName = "";

            AutoDelete = false;
        }
    }
}
