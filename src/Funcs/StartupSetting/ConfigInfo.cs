
/*
 * Holds three startup flags that CfgsHelper stores and that the startup settings form maps to one
 * radio button each.
 */
namespace Spirit.Funcs.StartupSetting
{
    public class ConfigInfo
    {
        private bool fileModel;

        private bool folderModel;

        private bool showOption;

        public bool FileModel
        {
            get
            {
                return fileModel;
            }
            set
            {
                fileModel = value;
            }
        }

        public bool FolderModel
        {
            get
            {
                return folderModel;
            }
            set
            {
                folderModel = value;
            }
        }

        public bool ShowOption
        {
            get
            {
                return showOption;
            }
            set
            {
                showOption = value;
            }
        }

        /// <summary>
        /// Only ShowOption is true by default. This matches the radio buttons, where only one can
        /// be checked at a time, so a fresh config shows the third option selected.
        /// </summary>
        public ConfigInfo()
        {
            FileModel = false;
            FolderModel = false;
            ShowOption = true;
        }
    }
}
