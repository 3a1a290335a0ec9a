/*
 * Settings for the extension rename: IsAll true (the default) gives every name AllNewExt,
 * otherwise OldExt becomes NewExt; the strings start empty.
 */
namespace Spirit.Funcs.Extention
{
    public class ConfigInfo
    {
        public bool IsAll { get; set; }
        public string OldExt { get; set; }
        public string NewExt { get; set; }
        public string AllNewExt { get; set; }

        public ConfigInfo()
        {
            this.IsAll = true;
            AllNewExt = "";
            OldExt = "";
            NewExt = "";
        }
    }
}
