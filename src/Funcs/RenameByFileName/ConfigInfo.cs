/*
 * Holds three folder placeholders and a log file name; the constructor sets their defaults to the
 * tokens {A}, {B} and {C}.
 */
namespace Spirit.Funcs.RenameByFileName;

public class ConfigInfo
{
    public string Folder1 { get; set; }
    public string Folder2 { get; set; }
    public string Folder3 { get; set; }
    public string LogFileName { get; set; }

    public ConfigInfo()
    {
        Folder1 = "{A}";
        Folder2 = "{B}";
        Folder3 = "{C}";
        LogFileName = "";
    }
}
