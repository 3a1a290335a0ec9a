using System;

namespace Spirit.Funcs.FolderSplitting
{
    /// <summary>
    /// Marked serializable so the settings can be stored and restored as a whole, which requires
    /// every field to be serializable too.
    /// </summary>
    [Serializable]
    public class ConfigInfo
    {
        /// <summary>
        /// 检索路径
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// 包含子目录
        /// </summary>
        public bool AllDirectories { get; set; }

        /// <summary>
        /// 按副本数量，否则动态计数
        /// </summary>
        public bool ByCopies { get; set; }

        /// <summary>
        /// 副本数量
        /// </summary>
        public int Copies { get; set; }

        /// <summary>
        /// 间隔文件数量
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// 指定搜索表达式
        /// </summary>
        public string SearchPattern { get; set; }

        /// <summary>
        /// 分组表达式
        /// </summary>
        public string GroupPattern { get; set; }

        /// <summary>
        /// 保存路径
        /// </summary>
        public string SavePath { get; set; }

        /// <summary>
        /// By default, files are split by a copy count of 100, taken only from the top folder.
        /// </summary>
        public ConfigInfo()
        {
            AllDirectories = false;
            ByCopies = true;
            Copies = 100;
            Count = 100;
            SearchPattern = "*.*";
            // Read as a regular expression, this captures one run of consecutive digits.
            GroupPattern = "(\\d+)";
            Count = 100;
            Path = "";
            SavePath = "";
        }
    }
}
