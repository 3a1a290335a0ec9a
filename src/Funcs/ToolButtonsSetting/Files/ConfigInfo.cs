/*
 * Supplies a fixed list of names through test(), mixing lowercase keys with Chinese labels. The
 * method builds a new list on every call, so a caller may change the result without affecting
 * later calls.
 */
using System.Collections.Generic;

namespace Spirit.Funcs.ToolButtonsSetting.Files
{
    public class ConfigInfo
    {
        public List<string> test()
        {
            // The entries keep this order. "folder" appears twice, so a caller that needs unique
            // names has to filter them.
            return new List<string>() { "打开",
                "apply_icon",
                "copy",
                "cut",
                "del",
                "reverse_icon",
                "revert",
                "xml",
                "excel",
                "compare",
                "time",
                "folder_go",
                "add_icon",
                "database_icon",
                "database-settings",
                "database-import",
                "database-excel",
                "database-xml",
                "database-boolean",
                "database-price",
                 "分割线",
                "font",
                "dictionary",
                "accessory",
                "google",
                "translate",
                "工具箱",
                "favourites-folder" ,
                "document-document-finder",
                "文件筛选",
                "folder",
                "copy_all_1",
                "folder",
                "history",
                "camera",
                "recover_folder",
           };
        }
    }
}
