/*
 * Says whether a function applies to files, folders or both. Both is zero, so it is also the
 * default value.
 */
namespace Spirit.Funcs
{
    /// <summary>
    /// 功能适用于文件、文件夹或两者
    /// </summary>
    public enum RenameModel
    {
        Both,
        File,
        Folder
    }
}
