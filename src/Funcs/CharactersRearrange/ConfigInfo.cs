/*
 * Holds the rearrangement template, which defaults to "{0-9}".
 */
using System.Xml.Serialization;

namespace Spirit.Funcs.CharactersRearrange
{
    public class ConfigInfo
    {
        public string Pattern { get; set; }

        public ConfigInfo()
        {
            Pattern = "{0-9}";
        }
    }
}
