/*
 * Registers the double-click list setting as a function that needs no loaded data. When run, it
 * shows FrmCfg filled with the saved ConfigInfo and saves the result only when the dialog returns
 * OK.
 */
using System.Windows.Forms;
using System.Data;
using Newtonsoft.Json;
using Spirit.Funcs.DoubleClickSetting;
using Spirit.Utils.Common;

namespace Spirit.Funcs.DoubleClickSetting
{
    public class Lord : FuncsLord
    {
        public Lord()
        {
            ButtonText = MenuItemText = ImageKey = "双击列表设置";
            ShortCut = "CTRL + F6";
            RenameModel = Funcs.RenameModel.Both;
            DataRequired = false;
        }

        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {

            FrmCfg frmCfg = new FrmCfg(CfgsHelper.Get<ConfigInfo>(new ConfigInfo(),null));
            if (frmCfg.ShowDialog() != DialogResult.OK)
                return;

            CfgsHelper.Save(frmCfg.Config,null); // 应用
        }
    }

    public class ConfigInfo
    {
        public bool Open { get; set; }
        public bool Edit { get; set; }

        /// <summary>
        /// The defaults are Edit on and Open off, which leaves exactly one of FrmCfg's radio
        /// buttons checked.
        /// </summary>
        public ConfigInfo()
        {
            this.Open = false;
            this.Edit = true;
        }
    }
}
