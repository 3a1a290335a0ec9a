/*
 * Settings for batch file generation, where WithFullPath defaults to true when nothing is saved.
 */
namespace Spirit.Funcs.RenameByTxtFile.BAT
{
    /// <summary>
    /// 配置信息
    /// </summary>
    public class ConfigInfo
    {
        public bool WithFullPath { get; set; }

        public ConfigInfo()
        {
            WithFullPath = true;
        }
    }
}
