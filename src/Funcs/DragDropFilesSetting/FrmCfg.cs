/*
 * Dialog that edits the drag-and-drop reading options: which entries to read, whether to clear
 * earlier items, and whether the panel appears again. It takes a ConfigInfo, shows it in the
 * controls, and on OK exposes a new ConfigInfo through Config. The dragDropped flag picks which of
 * two overlapping checkboxes holds the show-again choice.
 */
using Spirit.Utils.Common;
using System;
using System.Windows.Forms;

namespace Spirit.Funcs.DragDropFilesSetting
{
    public partial class FrmCfg : Form
    {
        private bool _dragDropped;
        private ConfigInfo _configInfo;
        public ConfigInfo Config { get { return _configInfo; } }

        public FrmCfg(ConfigInfo configInfo, bool dragDropped = false)
        {
            _configInfo = configInfo;
            InitializeComponent();

            _dragDropped = dragDropped;

            rbtn_SelectedFiles.Checked = _configInfo.SelectedFiles;
            rbtn_TopDirectory.Checked = _configInfo.TopDirectory;
            rbtn_AllDirectories.Checked = _configInfo.AllDirectories;
            chkAutoClear.Checked = _configInfo.AutoClear;

            // Both checkboxes sit at the same spot, so only one is visible at a time; they express
            // the same choice with opposite meanings.
            if (_dragDropped)
            {
                chkNotShowingAgain.Visible = true;
                chkShowingNextTime.Visible = false;
            }
            else
            {
                chkNotShowingAgain.Visible = false;
                chkShowingNextTime.Visible = true;
            }

            chkNotShowingAgain.Checked = _configInfo.NotShowingAgain;
            // A check here means do not show next time, so the stored flag is inverted.
            chkShowingNextTime.Checked = !_configInfo.ShowingNextTime;
        }

        private void FrmCfg_Load(object sender, EventArgs e)
        {
            // Centers both labels horizontally using the form's outer width.
            lblCaption.Left = (Width - lblCaption.Width) / 2;
            lnkGetMoreFunction.Left = (Width - lnkGetMoreFunction.Width) / 2;

            // 键盘快捷方式：Enter、Esc
            AcceptButton = btnSaveConfig;
            CancelButton = btnCancel;
        }

        private void btnSaveConfig_Click(object sender, EventArgs e)
        {
            try
            {
                ConfigInfo ci = new ConfigInfo();
                ci.SelectedFiles = rbtn_SelectedFiles.Checked;
                ci.TopDirectory = rbtn_TopDirectory.Checked;
                ci.AllDirectories = rbtn_AllDirectories.Checked;
                ci.AutoClear = chkAutoClear.Checked;

                // The two flags are always stored as complements. For example, when opened after a
                // drop with the box checked, the result is NotShowingAgain true and
                // ShowingNextTime false; opening it otherwise with chkShowingNextTime checked
                // gives the same pair.
                if (_dragDropped)
                {
                    ci.NotShowingAgain = chkNotShowingAgain.Checked;
                    ci.ShowingNextTime = !ci.NotShowingAgain;
                }
                else
                {
                    ci.ShowingNextTime = !chkShowingNextTime.Checked;
                    ci.NotShowingAgain = !ci.ShowingNextTime;
                }

                _configInfo = ci;
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "工作异常", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void lnkGetMoreFunction_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new DragNamesByOrder.FrmMain().ShowDialog();
        }
    }
}
