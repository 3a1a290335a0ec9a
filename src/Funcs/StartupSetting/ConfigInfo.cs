using System.Runtime.CompilerServices;

namespace Spirit.Funcs.StartupSetting
{
    public class ConfigInfo
    {
        private bool fileModel;

        private bool folderModel;

        private bool showOption;

        public bool FileModel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fileModel;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fileModel = value;
            }
        }

        public bool FolderModel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return folderModel;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                folderModel = value;
            }
        }

        public bool ShowOption
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return showOption;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                showOption = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConfigInfo()
        {
            FileModel = false;
            FolderModel = false;
            ShowOption = true;
        }
    }
}
