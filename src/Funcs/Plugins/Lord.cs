/*
 * Wraps an external rename plugin as a function. The constructor loads Plugins\<name>.renamedll
 * from the startup folder, creates the first exported type that implements IRenameEcdove, and
 * copies the plugin's button, menu, image, shortcut, rename model and suffix values into this
 * object. Execute passes the list view, status label and table straight to the plugin. When no
 * plugin is found, the ref flag tells the caller to discard the instance.
 */
using System;
using System.Windows.Forms;
using SpiritPlugins;
using System.IO;
using System.Reflection;
using System.Data;

namespace Spirit.Funcs.Plugins
{
    /// <summary>
    /// DLL插件主程序
    /// 此插件从Plugins目录下加载。
    /// </summary>
    public class Lord : FuncsLord
    {
        #region 字段
        /// <summary>
        /// 重命名接口
        /// </summary>
        protected IRenameEcdove _plugin = null;

        /// <summary>
        /// 插件名（Plugins 目录下的文件名，不含扩展名）
        /// </summary>
        protected string _name;
        #endregion

        #region 构造函数
        public Lord(string name, ref bool existing)
        {
            _name = name;

            _plugin = CreatePlugin(name);

            if (_plugin != null)
            {
                ButtonText = _plugin.GetButtonText();
                MenuItemText = _plugin.GetMenuItemText();
                ImageKey = _plugin.GetImageKey();
                ShortCut = _plugin.GetShortCut();
                RenameModel = (RenameModel)_plugin.GetRenameModel();
                Suffix = _plugin.GetSuffix();
            }
            else
            {
                // The flag is only cleared here and never set to true, so the caller must pass
                // true in. The display properties are left unset in this case.
                existing = false;
                return;
            }
        }
        #endregion

        #region 函数
        /// <summary>
        /// 创建重命名接口对象
        /// </summary>
        /// <param name="name">插件名</param>
        /// <returns>插件对象</returns>
        private static IRenameEcdove CreatePlugin(string name)
        {
            string filePath = Path.Combine(Path.Combine(Application.StartupPath, "Plugins"), name + ".renamedll");
            if (File.Exists(filePath) == false) return null;

            Assembly assembly = Assembly.LoadFrom(filePath);

            //获取dll 内部包含的类型
            Type[] types = assembly.GetExportedTypes();
            //定义dll 中的某个类型
            IRenameEcdove plugin = null;
            foreach (Type t in types)
            {
                if (typeof(IRenameEcdove).IsAssignableFrom(t))
                {
                    // The search stops at the first match in exported-type order, so any further
                    // plugin types in the same file are ignored.
                    plugin = (IRenameEcdove)Activator.CreateInstance(t);
                    break;
                }
            }

            return plugin;
        }

        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {

            if (_plugin != null)
            {
                // The table is passed by ref, so the plugin may replace it and the caller then
                // sees the new table.
                _plugin.Edit(listView, labelStatus, ref dataTable);
            }

        }
        #endregion
    }
}
