/*
 * Dialog that edits the double-click setting with two radio buttons. It shows the values of the
 * ConfigInfo it is given and, on OK, exposes a fresh ConfigInfo built from the buttons through
 * Config.
 */
using System;
using System.Windows.Forms;

namespace Spirit.Funcs.DoubleClickSetting
{
    public partial class FrmCfg : Form
    {
        private ConfigInfo _configInfo;
        public ConfigInfo Config { get { return _configInfo; } }

        public FrmCfg(ConfigInfo configInfo)
        {
            InitializeComponent();
            _configInfo = configInfo;
            AcceptButton = btnSaveConfig;
            CancelButton = btnCancel;

            C_rbtn_OpenFile.Checked = _configInfo.Open;
            C_rbtn_EditName.Checked = _configInfo.Edit;

            btnCancel.Click += btnCancel_Click;
            btnSaveConfig.Click += btnSaveConfig_Click;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnSaveConfig_Click(object sender, EventArgs e)
        {
            // The object passed in is never modified; Config returns that object until OK replaces
            // it with this one.
            ConfigInfo ci = new ConfigInfo();
            ci.Open = C_rbtn_OpenFile.Checked;
            ci.Edit = C_rbtn_EditName.Checked;
            _configInfo = ci;

            this.DialogResult = DialogResult.OK;
        }

    }
}
