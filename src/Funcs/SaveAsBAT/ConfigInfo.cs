/*
 * Holds the one option for the batch export, whether each source path is written in full, and it
 * defaults to true.
 */
namespace Spirit.Funcs.SaveAsBAT
{
    public class ConfigInfo
    {
        private bool withFullPath;

        public bool WithFullPath
        {
            get
            {
                return withFullPath;
            }
            set
            {
                withFullPath = value;
            }
        }

        public ConfigInfo()
        {
            WithFullPath = true;
        }
    }
}
