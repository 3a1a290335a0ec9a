namespace Spirit.Tools.NamesExporting.Folders
{
    /// <summary>
    /// 导出的文件夹名称类型
    /// </summary>
    public enum NamesExportingType
    {
        FolderName,
        FolderFullPath
    }

    public class NamesExportingTypeHelper
    {
        /// <summary>
        /// 菜单上显示的名称
        /// </summary>
        public static string GetName(NamesExportingType namesExportingType)
        {
            // FolderName and any value not listed fall to the folder name label.
            switch (namesExportingType)
            {
                case NamesExportingType.FolderFullPath:
                    return "文件夹完整路径(&P)...";
                default:
                    return "文件夹名(&F)...";
            }
        }
    }

    /// <summary>
    /// 选择导出的文件类型（与文件的相同）
    /// </summary>
    public class FrmFileSaving : Files.FrmFileSaving
    {
    }
}
