/*
 * Holds the main list's path column name as a static field that is not readonly.
 */
namespace Spirit.Utils.Common.Defines
{
    /// <summary>
    /// 主列表的列名
    /// </summary>
    public static class Row
    {
        public static string Path = "ColumnPathFile";
    }
}
