using System.Collections.Generic;

namespace Spirit.Funcs.FilesFilter
{
    public class ConfigInfo
    {
        /// <summary>
        /// 保留的扩展名（小写，带点，如 .txt）
        /// </summary>
        public List<string> Extenstions { get; set; }

        /// <summary>
        /// Starts empty, never null, so lookups such as Contains need no null check.
        /// </summary>
        public ConfigInfo()
        {
            this.Extenstions = new List<string>();
        }
    }
}
