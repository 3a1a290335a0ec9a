/*
 * Maps a rename preview DataTable to its kind and to the names of its columns. The kind comes only
 * from comparing the table's name with FilesTableName, and the column-name methods that take a
 * DataTable go through that kind.
 */
using System.Data;
using Spirit.Model;

namespace Spirit.Utils.Common
{
    /// <summary>
    /// 重命名帮助
    /// </summary>
    public static class RenameHelper
    {
        static RenameHelper()
        {
            // GetRenameType compares against these defaults, so preview tables must carry these
            // names unless the properties are changed before use.
            FilesTableName = "RenameData";
            FoldersTableName = "RenameFolder";
        }

        public static string FilesTableName { get; set; }

        public static string FoldersTableName { get; set; }

        /// <summary>
        /// 返回RenameType
        /// </summary>
        /// <param name="dataTable">预览表格</param>
        /// <returns></returns>
        public static RenameType GetRenameType(this DataTable dataTable)
        {
            // The comparison is ordinal and case-sensitive; any name other than FilesTableName,
            // including FoldersTableName, gives Folder.
            if (dataTable.TableName == FilesTableName)
            {
                return RenameType.File;
            }
            return RenameType.Folder;
        }

        /// <summary>
        /// 返回预览结果列的字段名
        /// </summary>
        /// <param name="renameType">重命名类型</param>
        /// <returns>预览结果列的字段名</returns>
        public static string GetPreviewColumnName(RenameType renameType)
        {
            // Both branches return the same name, so file and folder tables share the preview
            // column "ColumnFileNameTrim". GetOriginalColumnName likewise always gives
            // "ColumnFileName".
            switch (renameType)
            {
                case RenameType.File: return "ColumnFileNameTrim";
                default: return "ColumnFileNameTrim";
            }
        }

        /// <summary>
        /// 返回原始名称列的字段名
        /// </summary>
        /// <param name="renameType">重命名类型</param>
        /// <returns>原始名称列的字段名</returns>
        public static string GetOriginalColumnName(RenameType renameType)
        {
            switch (renameType)
            {
                case RenameType.File: return "ColumnFileName";
                default: return "ColumnFileName";
            }
        }

        /// <summary>
        /// 返回预览结果列的字段名
        /// </summary>
        /// <param name="dataTable">预览表格</param>
        /// <returns>预览结果列的字段名</returns>
        public static string GetPreviewColumnName(DataTable dataTable)
        {
            return GetPreviewColumnName(GetRenameType(dataTable));
        }

        /// <summary>
        /// 返回原始名称列的字段名
        /// </summary>
        /// <param name="dataTable">预览表格</param>
        /// <returns>原始名称列的字段名</returns>
        public static string GetOriginalColumnName(DataTable dataTable)
        {
            return GetOriginalColumnName(GetRenameType(dataTable));
        }
    }
}
