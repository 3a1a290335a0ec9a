using System;
using Spirit.Model;

namespace Spirit.Funcs.SaveAsBAT
{
    /// <summary>
    /// 生成BAT的选项：即“重命名程序”窗体，带入并返回本功能的配置
    /// </summary>
    public class FrmCfg : RenameByTxtFile.BAT.FrmMain
    {
        private readonly ConfigInfo _config;

        public FrmCfg(RenameType renameType, ConfigInfo config)
        {
            _config = config;
        }

        /// <summary>
        /// Returns a fresh copy built from the form's WithFullPath, so the instance passed in is
        /// never changed here.
        /// </summary>
        public ConfigInfo Config
        {
            get { return new ConfigInfo { WithFullPath = WithFullPath }; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Set after base.OnLoad so the passed-in value is what the box shows once loading
            // finishes.
            checkBox_WithFullPath.Checked = _config.WithFullPath;
        }
    }
}
