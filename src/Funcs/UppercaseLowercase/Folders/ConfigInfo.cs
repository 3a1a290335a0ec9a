
/*
 * Holds the case style applied to folder names, which is uppercase when a new instance is built.
 */
namespace Spirit.Funcs.UppercaseLowercase.Folders
{
    public class ConfigInfo
    {
        public ConfigInfo()
        {
            NameCaseStyle = CaseStyle.Uppercase;
        }

        /// <summary>
        /// 文件名大小写样式
        /// </summary>
        public CaseStyle NameCaseStyle
        {
            get;
            set;
        }

    }
}
