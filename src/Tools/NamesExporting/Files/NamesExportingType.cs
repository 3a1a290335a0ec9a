namespace Spirit.Tools.NamesExporting.Files
{
    /// <summary>
    /// 导出的文件名称类型
    /// </summary>
    public enum NamesExportingType
    {
        FileName,
        FileNameWithoutExtension,
        FileFullPath
    }

    public class NamesExportingTypeHelper
    {
        /// <summary>
        /// 菜单上显示的名称
        /// </summary>
        public static string GetName(NamesExportingType namesExportingType)
        {
            // The "&" marks the menu access key. FileName and any value not listed share the
            // default label.
            switch (namesExportingType)
            {
                case NamesExportingType.FileNameWithoutExtension:
                    return "文件名（不含扩展名）(&N)...";
                case NamesExportingType.FileFullPath:
                    return "文件完整路径(&P)...";
                default:
                    return "文件名(&F)...";
            }
        }
    }
}
