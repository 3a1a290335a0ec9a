/*
 * Loads rename plugins from the Plugins folder under the startup folder and returns a new instance
 * of each plugin type found. Create first builds an ordered list of DLL paths: those named in
 * order.txt, then every other DLL in the folder. It then loads each assembly in that order and
 * instantiates its exported plugin types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Spirit.Model;
using System.Windows.Forms;
using SpiritPlugins;
using System.Reflection;

namespace Spirit.Utils.Common
{
    /// <summary>
    /// 插件工厂
    /// </summary>
    public class PluginsFactory
    {
        /// <summary>
        /// 获取所有的插件
        /// </summary>
        /// <returns></returns>
        public static List<IRenameEcdove> Create(RenameType renameType)
        {
            List<IRenameEcdove> _plugins = new List<IRenameEcdove>();
            string _pluginsDir = Path.Combine(Application.StartupPath, "Plugins");
            if (!Directory.Exists(_pluginsDir))
            {
                // A missing Plugins folder yields an empty list rather than an error.
                return _plugins;
            }

            string orderFilePath = Path.Combine(_pluginsDir, "order.txt");

            List<string> _fileNames = new List<string>();
            //判断配置文件
            if (File.Exists(orderFilePath))
            {
                string[] lines = File.ReadAllLines(orderFilePath, Encoding.UTF8);
                foreach (string line in lines)
                {
                    if (string.IsNullOrEmpty(line) || line.Trim() == "") continue;

                    string file = line.Trim();
                    // Lines may omit the extension, so "Foo" and "Foo.dll" both name Foo.dll.
                    // Names of files that do not exist, and repeats compared without case, are
                    // skipped.
                    if (!file.ToLower().EndsWith(".dll")) file += ".dll";
                    string pluginFile = Path.Combine(_pluginsDir, file);
                    if (File.Exists(pluginFile) && !_fileNames.Exists(f => string.Equals(f, pluginFile, StringComparison.OrdinalIgnoreCase)))
                    {
                        _fileNames.Add(pluginFile);
                    }
                }
            }

            // With order.txt naming "b" and a folder holding a.dll, b.dll and c.dll, b.dll comes
            // first and the other two follow in the order Directory.GetFiles returns them.
            string[] _files = Directory.GetFiles(_pluginsDir, "*.dll");
            foreach (string file in _files)
            {
                if (!_fileNames.Exists(f => string.Equals(f, file, StringComparison.OrdinalIgnoreCase)))
                    _fileNames.Add(file);
            }

            foreach (string file in _fileNames)
            {
                string filename = Path.GetFileNameWithoutExtension(file).ToLower().Trim();
                //排除公司的插件
                if (filename == "Ecdove.Rename.John".ToLower())
                {
                    continue;
                }

                //排除公司的插件
                if (filename == "Ecdove.Image.Rename".ToLower())
                {
                    continue;
                }

                //排除公司的插件
                if (filename == "Ecdove.Video.Rename".ToLower())
                {
                    continue;
                }

                // Three named assemblies are skipped above by lower-cased file name. A file that
                // fails to load, or a plugin constructor that throws, makes Create throw.
                Assembly _assembly = Assembly.LoadFrom(file);
                Type[] _types = _assembly.GetExportedTypes();
                foreach (Type t in _types)
                {
                    // IsAbstract also excludes interfaces; each remaining type needs a public
                    // parameterless constructor for Activator.CreateInstance.
                    if (typeof(IRenameEcdove).IsAssignableFrom(t) && !t.IsAbstract)
                    {
                        _plugins.Add((IRenameEcdove)Activator.CreateInstance(t));
                    }
                }
            }
            return _plugins;
        }
    }
}
