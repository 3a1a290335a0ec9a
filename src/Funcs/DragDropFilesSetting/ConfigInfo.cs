namespace Spirit.Funcs.DragDropFilesSetting
{
    /// <summary>
    /// By default AllDirectories is the only reading mode on, and NotShowingAgain is on as well.
    /// </summary>
    public class ConfigInfo
    {
        public bool SelectedFiles { get; set; }

        public bool TopDirectory { get; set; }

        public bool AllDirectories { get; set; }

        public bool AutoClear { get; set; }

        public bool NotShowingAgain { get; set; }

        public bool ShowingNextTime { get; set; }

        public ConfigInfo()
        {
            SelectedFiles = false;
            TopDirectory = false;
            AllDirectories = true;
            AutoClear = false;
            NotShowingAgain = true;
            ShowingNextTime = false;
        }
    }
}
