/*
 * Shows a yes/no warning before renaming and records the checkbox state into the caller's
 * ConfigInfo. The config object passed in is kept and changed in place, so the caller sees the
 * change through Config or through its own reference. Choosing Yes writes the checkbox and returns
 * OK. No, Escape or closing the window returns without touching the config.
 */
using System.Windows.Forms;

namespace Spirit.Funcs.WarningForm
{
    public partial class FrmRun : Form
    {
        /// <summary>
        /// 相关的配置信息
        /// </summary>
        ConfigInfo config;

        public ConfigInfo Config
        {
            get { return config; }
        }

        public FrmRun(ConfigInfo configInfo)
        {
            config = configInfo;
            InitializeComponent();
        }

        /// <summary>
        /// 当窗体被加载的时候.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void FrmRun_Load(object sender, System.EventArgs e)
        {
            // Enter clicks Yes and Escape clicks No; the click handlers are attached here on load
            // rather than in the designer code.
            this.AcceptButton = this.btnYes;
            this.CancelButton = this.btnNo;
            this.btnYes.Click += btnYes_Click;
            this.btnNo.Click += btnNo_Click;
        }

        /// <summary>
        /// 当窗体点击了“否”时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnNo_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 当窗体点击了“是”时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnYes_Click(object sender, System.EventArgs e)
        {
            config.NoShowingNextTime = this.cboNoShowingNextTime.Checked;
            this.DialogResult = DialogResult.OK;
        }
    }
}
