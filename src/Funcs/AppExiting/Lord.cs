/*
 * A command that ends the whole application by killing its own process from Execute. The list
 * view, status label and table passed in are not used.
 */
using System.Windows.Forms;
using System.Data;
using Spirit.Model;

namespace Spirit.Funcs.AppExiting
{
    public class Lord : FuncsLord
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public Lord()
        {
            string name = StringTable.Get(6478);
            this.ButtonText = name;
            this.MenuItemText = name;
            this.ImageKey = name;
            this.ShortCut = StringTable.Get(51776);
            this.IsTool = true;
            // Available in both file and folder modes and does not require loaded data.
            this.RenameModel = RenameModel.Both;
            this.Suffix = string.Empty;
            this.DataRequired = false;
        }

        #endregion

        #region 重写父类方法

        /// <summary>
        /// 重定义执行函数
        /// </summary>
        /// <param name="listView">主界面ListView列表控件</param>
        /// <param name="dataTable">主界面加载的数据</param>
        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            try
            {
                // Kill ends the process at once, so form closing handlers and any other shutdown
                // code in the application do not run. Any exception from this call is swallowed,
                // so a failure shows nothing.
                System.Diagnostics.Process.GetCurrentProcess().Kill();
            }
            catch { }
        }

        #endregion 重写父类方法
    }
}
