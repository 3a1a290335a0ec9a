/*
 * Dialog that edits the start text, end text and replacement pattern for a middle replacement. The
 * constructor fills the boxes from the given config. OK builds a new ConfigInfo, and Config
 * returns it only once validation passes; otherwise Config still returns the instance passed in.
 */
using System;
using System.Windows.Forms;

namespace Spirit.Funcs.CharactersMidReplace
{
    public partial class FrmCfg : Form
    {
        private ConfigInfo _config;
        public ConfigInfo Config
        {
            get { return _config; }
        }

        public FrmCfg(ConfigInfo configInfo)
        {
            InitializeComponent();
            _config = configInfo;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.btnOK.Click += this.OkClick;
            this.btnCancel.Click += this.CancelClick;
            this.txtMiddleStart.Text = configInfo.StartStr;
            this.txtMiddleEnd.Text = configInfo.EndStr;
            this.txtNewMid.Text = configInfo.ReplacePattern;
        }

        private void CancelClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        private void OkClick(object sender, EventArgs e)
        {
            ConfigInfo cfg = new ConfigInfo();
            cfg.StartStr = this.txtMiddleStart.Text;
            cfg.EndStr = this.txtMiddleEnd.Text;
            cfg.ReplacePattern = this.txtNewMid.Text;
            // Start and end must be non-empty, while the replacement pattern may be empty. On
            // failure the dialog stays open with focus on the empty box.
            if (cfg.StartStr == "")
            {
                MessageBox.Show("中间开始不可为空值", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtMiddleStart.Focus();
                return;
            }
            if (cfg.EndStr == "")
            {
                MessageBox.Show("中间结束不可为空值", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtMiddleEnd.Focus();
                return;
            }

            // Config is replaced only here, so a cancelled dialog leaves the caller with its
            // original object.
            _config = cfg;
            this.DialogResult = DialogResult.OK;
        }
    }
}
