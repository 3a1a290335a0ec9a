/*
 * Dialog that edits a ConfigInfo. Load copies the given settings into the checkboxes and the text
 * box, and OK builds a fresh ConfigInfo from them, which the caller reads through Config.
 */
using System;
using System.Windows.Forms;

namespace Spirit.Funcs.CharactersQuickKeep
{
    public partial class FrmCfg : Form
    {
        private void FrmCfg_Load(object sender, EventArgs e)
        {
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;

            this.btnOK.Click += new EventHandler(btnOK_Click);
            this.btnCancel.Click += new EventHandler(btnCancel_Click);

            this.txtextra.Text = configInfo.Extra;
            this.cbchinese.Checked = this.configInfo.Chinese;
            this.cbletter.Checked = this.configInfo.Letter;
            this.cbdight.Checked = this.configInfo.Digit;
            this.cbspace.Checked = this.configInfo.Space;
            this.cbcustom.Checked = this.configInfo.Custom;

            // The custom text box can be edited only while its checkbox is ticked, both here and
            // after each later change.
            this.txtextra.Enabled = this.configInfo.Custom;
            this.cbcustom.CheckedChanged += new EventHandler(cbcustom_CheckedChanged);
        }

        private void cbcustom_CheckedChanged(object sender, EventArgs e)
        {
            this.txtextra.Enabled = this.cbcustom.Checked;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ConfigInfo configInfo = new ConfigInfo();
            configInfo.Chinese = this.cbchinese.Checked;
            configInfo.Letter = this.cbletter.Checked;
            configInfo.Space = this.cbspace.Checked;
            configInfo.Digit = this.cbdight.Checked;
            configInfo.Custom = this.cbcustom.Checked;
            // Spaces are stripped, so whether spaces survive depends only on the Space checkbox.
            configInfo.Extra = this.txtextra.Text.Replace(" ", "").Trim();

            // Returning without setting DialogResult keeps the dialog open so the user can fix the
            // entry.
            if (configInfo.Custom && configInfo.Extra == "")
            {
                MessageBox.Show("请输入自定义保留字符。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Replaced only on a valid OK, so after Cancel Config still returns the object passed
            // to the constructor.
            this.configInfo = configInfo;

            this.DialogResult = DialogResult.OK;
        }
    }
}
