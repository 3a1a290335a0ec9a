/*
 * Edits a numbering configuration in a modal dialog. The constructor keeps the caller's
 * ConfigInfo. On load, init copies it into the radio buttons and text boxes. Choosing a radio
 * button re-runs setControlsState, which enables only the text box that style uses. OK builds a
 * fresh ConfigInfo from the controls and validates it. Only when every check passes does it
 * replace the stored config and close with DialogResult.OK, so Config returns the original object
 * after Cancel or a failed check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Spirit.Utils.Common;

namespace Spirit.Funcs.Number
{
    /// <summary>
    /// 修改编号设置窗体
    /// </summary>
    public partial class FrmCfg : Form
    {
        /// <summary>
        /// The config is stored before InitializeComponent, so it is already available when the
        /// Load handler reads it.
        /// </summary>
        public FrmCfg(ConfigInfo configInfo)
        {
            this._configInfo = configInfo;
            InitializeComponent();
        }

        private ConfigInfo _configInfo;

        /// <summary>
        /// Returns the config passed to the constructor until OK succeeds, then the newly built
        /// one.
        /// </summary>
        public ConfigInfo Config
        {
            get { return _configInfo; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A new object is built so the original config stays untouched if any check below
            // fails.
            ConfigInfo config = new ConfigInfo();
            // The first checked button in this order decides the style. If no button is checked,
            // Style is not set here.
            if (this.rbtnCustom.Checked) { config.Style = NumStyle.Custom; }
            else if (this.rbtnNewNameAndNum.Checked) { config.Style = NumStyle.NewNameAndNum; }
            else if (this.rbtnNumAndNewName.Checked) { config.Style = NumStyle.NumAndNewName; }
            else if (this.rbtnNumAndOldName.Checked) { config.Style = NumStyle.NumAndOldName; }
            else if (this.rbtnOldNameAndNum.Checked) { config.Style = NumStyle.OldNameAndNum; }

            config.NewNamePrefix = this.txtNewNamePrefix.Text;
            config.NewNameSuffix = this.txtNewNameSuffix.Text;
            // Custom and Addition are trimmed; the prefix and suffix keep their spaces.
            config.Custom = this.txtCustom.Text.Trim();

            // A nullable result lets the checks below reject Start and Increment when no number
            // was obtained.
            config.Start = General.GetIntFromTextBox(this.txtStart);
            config.Increment = General.GetIntFromTextBox(this.txtIncrement);
            config.Bits = General.GetIntFromTextBox(this.txtBits);
            config.Addition = this.txtAddition.Text.Trim();

            if (this.rbtnCustom.Checked)
            {
                if (string.IsNullOrEmpty(config.Custom))
                {
                    MessageBox.Show("请输入要替换的文本", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The custom pattern must contain the {0} placeholder that marks where the number
                // goes.
                if (!config.Custom.Contains("{0}"))
                {
                    MessageBox.Show("请输入要替换的编号", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // Each failed check returns without setting DialogResult. The OK button has no
            // DialogResult of its own, so the form stays open for correction.
            if (!config.Start.HasValue)
            {
                MessageBox.Show("起始值不正确", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtStart.Focus();
                this.txtStart.SelectAll();
                return;
            }
            if (!config.Increment.HasValue)
            {
                MessageBox.Show("增量值不正确", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtIncrement.Focus();
                this.txtIncrement.SelectAll();
                return;
            }
            // Addition is a single fill character. Because it is trimmed first, a text of only
            // spaces counts as empty and skips the padding checks.
            if (config.Addition.Length > 1)
            {
                MessageBox.Show("增补文本只能设置一个字符", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtAddition.Focus();
                this.txtAddition.SelectAll();
                return;
            }
            // Bits is required only when a fill character is given. For example, Addition "0" with
            // Bits 3 needs both values, while an empty Addition leaves Bits optional.
            if (config.Addition.Length == 1)
            {
                if (!config.Bits.HasValue)
                {
                    MessageBox.Show("请设置增补后的位数", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txtBits.Focus();
                    this.txtBits.SelectAll();
                    return;
                }
            }

            // The stored config is replaced only after every check passes.
            this._configInfo = config;
            this.DialogResult = DialogResult.OK;
        }

        private void FrmCfg_Load(object sender, EventArgs e)
        {
            init();
            setControlsState();
        }

        private void init()
        {
            // Each button is set by comparing with the stored style. Each assignment can raise
            // CheckedChanged, which re-runs setControlsState.
            this.rbtnNewNameAndNum.Checked = (this._configInfo.Style == NumStyle.NewNameAndNum);
            this.rbtnNumAndNewName.Checked = (this._configInfo.Style == NumStyle.NumAndNewName);
            this.rbtnNumAndOldName.Checked = (this._configInfo.Style == NumStyle.NumAndOldName);
            this.rbtnOldNameAndNum.Checked = (this._configInfo.Style == NumStyle.OldNameAndNum);
            this.rbtnCustom.Checked = (this._configInfo.Style == NumStyle.Custom);

            this.txtNewNamePrefix.Text = this._configInfo.NewNamePrefix;
            this.txtNewNameSuffix.Text = this._configInfo.NewNameSuffix;
            this.txtCustom.Text = this._configInfo.Custom;
            this.txtStart.Text = this._configInfo.Start.ToString();
            this.txtIncrement.Text = this._configInfo.Increment.ToString();
            // An empty Bits value shows as a blank box rather than a number.
            this.txtBits.Text = (this._configInfo.Bits.HasValue ? this._configInfo.Bits.Value.ToString() : "");
            this.txtAddition.Text = this._configInfo.Addition;

            this.setControlsState();
        }

        /// <summary>
        /// Enables only the text box the checked style reads and greys out the rest. Custom uses
        /// the pattern box, NewNameAndNum the prefix, and NumAndNewName the suffix. Both old-name
        /// styles use none. If no button is checked, no control changes.
        /// </summary>
        public void setControlsState()
        {
            if (this.rbtnCustom.Checked)
            {
                this.txtNewNamePrefix.Enabled = false;
                this.txtNewNamePrefix.BackColor = Color.LightGray;
                this.txtNewNameSuffix.Enabled = false;
                this.txtNewNameSuffix.BackColor = Color.LightGray;

                this.txtCustom.Enabled = true;
                this.txtCustom.BackColor = Color.White;
            }
            else if (this.rbtnNewNameAndNum.Checked)
            {
                this.txtNewNamePrefix.Enabled = true;
                this.txtNewNamePrefix.BackColor = Color.White;
                this.txtNewNameSuffix.Enabled = false;
                this.txtNewNameSuffix.BackColor = Color.LightGray;

                this.txtCustom.Enabled = false;
                this.txtCustom.BackColor = Color.LightGray;
            }
            else if (this.rbtnNumAndNewName.Checked)
            {
                this.txtNewNamePrefix.Enabled = false;
                this.txtNewNamePrefix.BackColor = Color.LightGray;
                this.txtNewNameSuffix.Enabled = true;
                this.txtNewNameSuffix.BackColor = Color.White;

                this.txtCustom.Enabled = false;
                this.txtCustom.BackColor = Color.LightGray;
            }
            else if (this.rbtnNumAndOldName.Checked || this.rbtnOldNameAndNum.Checked)
            {
                this.txtNewNamePrefix.Enabled = false;
                this.txtNewNamePrefix.BackColor = Color.LightGray;
                this.txtNewNameSuffix.Enabled = false;
                this.txtNewNameSuffix.BackColor = Color.LightGray;

                this.txtCustom.Enabled = false;
                this.txtCustom.BackColor = Color.LightGray;
            }
        }

        /// <summary>
        /// All five style buttons share this handler, so the enabled boxes always follow the
        /// current selection.
        /// </summary>
        private void rbtnStyle_CheckedChanged(object sender, System.EventArgs e)
        {
            setControlsState();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The stored config is left as it was, so the caller still sees its original settings.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
