/*
 * Stores the single regular expression pattern used by the folder-name rename.
 */
namespace Spirit.Funcs.RenameByFolderName;

public class ConfigInfo
{
    public string Pattern { get; set; }

    public ConfigInfo()
    {
        Pattern = "";
    }
}
