/*
 * Holds a default path, a names-file name and a log-file name as strings, each set to empty by the
 * constructor so none starts out null.
 */
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Spirit.Funcs.BatchCreating.BatchCreatingFolders
{
    public class ConfigInfo
    {
        public ConfigInfo()
        {
            this.DefaultPath = "";
            this.NamesFileName = "";
            this.LogFileName = "";
        }

        public string DefaultPath {get;set;}
        public string NamesFileName {get;set;}
        public string LogFileName {get;set;}


    }
}
