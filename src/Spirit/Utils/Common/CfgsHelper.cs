/*
 * Stores each settings object as indented UTF-8 JSON in a config folder under the startup path.
 * The file takes the given name, or else the type's full name. Get returns the passed default when
 * the file is absent and otherwise a newly deserialized object, so callers must use the return
 * value.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Spirit.Utils.Common
{
    /// <summary>
    /// 功能设置的读取与保存：StartupPath/config 下每个设置类型（或名称）一个 JSON 文件
    /// </summary>
    public static class CfgsHelper
    {
        private static string getFileName<T>(string name)
        {
            // T is the argument's static type; e.g. Spirit.Funcs.Translates.Baidu.ConfigInfo with
            // no name maps to config/Spirit.Funcs.Translates.Baidu.ConfigInfo.json.
            return Path.Combine(Application.StartupPath, "config", (name ?? typeof(T).FullName) + ".json");
        }

        /// <summary>
        /// 读取保存过的设置，没有则返回给定的默认设置
        /// </summary>
        public static T Get<T>(this T cfg, string name = null)
        {
            string fileName = getFileName<T>(name);
            if (!File.Exists(fileName))
            {
                return cfg;
            }
            return JsonConvert.DeserializeObject<T>(File.ReadAllText(fileName, Encoding.UTF8));
        }

        public static void Save<T>(this T cfg, string name = null)
        {
            string fileName = getFileName<T>(name);
            // The folder is created first so that the first save succeeds.
            Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            File.WriteAllText(fileName, JsonConvert.SerializeObject(cfg, Formatting.Indented), Encoding.UTF8);
        }
    }
}
