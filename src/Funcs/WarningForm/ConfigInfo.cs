
/*
 * Stores the warning dialog's "don't show next time" choice, which is false until set.
 */
namespace Spirit.Funcs.WarningForm
{
    public class ConfigInfo
    {
        public ConfigInfo()
        {
        }

        public bool NoShowingNextTime
        {
            get;
            set;
        }
    }
}
