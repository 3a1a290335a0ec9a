/*
 * Registers the character deletion command and runs it in two ways. Execute loads saved settings,
 * lets the user edit them in the settings dialog, saves them and then runs the progress window.
 * AutoRun takes its settings from a JSON string and skips the dialog. Both replace the caller's
 * table through the ref parameter only when the progress window returns OK, and leave it unchanged
 * on cancel or error.
 */
using Newtonsoft.Json;
using Spirit.Utils.Common;
using System.Data;
using System.Windows.Forms;

namespace Spirit.Funcs.CharactersDelete
{
    public class Lord : FuncsLord
    {
        /// <summary>
        /// One text serves as the button label, the menu label and the image key, so changing it
        /// changes all three.
        /// </summary>
        public Lord()
        {
            string n = "删除字符";
            ButtonText = n;
            MenuItemText = n;
            ImageKey = n;

            ShortCut = "Shift + Ctrl + D";
            IsTool = false;
            RenameModel = RenameModel.Both;
            Suffix = "？";
        }

        /// <summary>
        /// 自动执行
        /// </summary>
        /// <param name="listView"></param>
        /// <param name="labelStatus"></param>
        /// <param name="dataTable"></param>
        /// <param name="json"></param>
        public void AutoRun(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable, string json)
        {
            //参数对象
            ConfigInfo cfg = JsonConvert.DeserializeObject<ConfigInfo>(json);
            //初始化
            FrmRun frm = new FrmRun(dataTable, cfg);
            //启动窗口
            if (frm.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // Settings from JSON are not checked the way the dialog checks them; a missing number
            // on the chosen side makes the run fail and return Cancel, so this line is skipped.
            dataTable = frm.NewDataTable;
        }

        /// <summary>
        /// 执行命令
        /// </summary>
        /// <param name="listView"></param>
        /// <param name="labelStatus"></param>
        /// <param name="dataTable">序列表</param>
        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            //获取配置文件
            ConfigInfo cfg = CfgsHelper.Get<ConfigInfo>(new ConfigInfo());
            //参数配置窗口
            using FrmCfg frmCfg = new FrmCfg(cfg);
            //显示参数配置窗口
            if (frmCfg.ShowDialog() != DialogResult.OK)
            {
                //不执行其他操作
                return;
            }
            //更新配置
            cfg = frmCfg.Config;
            //存储配置文件
            CfgsHelper.Save(cfg);
            //实例化运行窗口
            FrmRun frmRun = new FrmRun(dataTable, cfg);
            //显示运行窗口
            if (frmRun.ShowDialog() != DialogResult.OK)
            {
                //返回
                return;
            }
            //取得结果
            dataTable = frmRun.NewDataTable;
        }
    }
}
