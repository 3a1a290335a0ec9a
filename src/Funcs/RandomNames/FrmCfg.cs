/*
 * Shows a settings dialog for random-name generation and fills a ConfigInfo from it. The
 * constructor stores the incoming settings, FrmCfg_Load copies them onto the controls through Set,
 * and btnOk_Click checks the input and builds a new ConfigInfo from the controls. The caller reads
 * the Config property once the dialog returns OK. The two CheckedChanged handlers enable each text
 * box only while its checkbox or mode option is selected.
 */
using System;
using System.Windows.Forms;
using Spirit.Utils.Common;

namespace Spirit.Funcs.RandomNames
{
    public partial class FrmCfg : Form
    {
        /// <summary>
        /// Holds the constructor argument until OK succeeds, then holds the new ConfigInfo; it is
        /// never changed in place.
        /// </summary>
        private ConfigInfo _config;
        public ConfigInfo Config
        {
            get { return _config; }
        }

        /// <summary>
        /// configInfo may be null, because FrmCfg_Load replaces a null value with a default
        /// ConfigInfo before showing it.
        /// </summary>
        public FrmCfg(ConfigInfo configInfo)
        {
            InitializeComponent();
            _config = configInfo;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Every length error returns before _config is touched, so the dialog stays open and
            // the previous settings are kept.
            string minMaxErrMsg = "长度输入有错，请确保长度为2个2-250的整数!";
            string minMax = txtMinMax.Text.Trim();
            if (minMax == "")
            {
                MessageBox.Show("长度不可为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Accepts "max" or "min-max". "8" gives min 0 and max 8, and "3-8" gives min 3 and max
            // 8. Empty pieces are dropped, so "-5" counts as the single value 5, while "1-2-3" has
            // three parts and is rejected.
            string[] arr = minMax.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
            // min stays 0 when only one number is given; Set reads a minimum of 0 as "maximum
            // only".
            int min = 0;
            int max;
            if (arr.Length == 1)
            {
                if (!int.TryParse(arr[0], out max) || max <= 0 || max > 250)
                {
                    MessageBox.Show(minMaxErrMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtMinMax.SelectAll();
                    txtMinMax.Focus();
                    return;
                }
            }
            else if (arr.Length == 2)
            {
                if (!int.TryParse(arr[0], out min) || min <= 0 || min > 250)
                {
                    MessageBox.Show(minMaxErrMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtMinMax.SelectAll();
                    txtMinMax.Focus();
                    return;
                }
                if (!int.TryParse(arr[1], out max) || max <= 0 || max > 250)
                {
                    MessageBox.Show(minMaxErrMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtMinMax.SelectAll();
                    txtMinMax.Focus();
                    return;
                }

                // Equal bounds such as "5-5" are rejected here; a fixed length has to be typed as
                // a single number.
                if (min >= max)
                {
                    MessageBox.Show("左值要比右值小！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtMinMax.SelectAll();
                    txtMinMax.Focus();
                    return;
                }
            }
            else
            {
                MessageBox.Show(minMaxErrMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // A fresh object is filled and only copied into _config after every check passes, so a
            // failed check leaves the stored settings as they were.
            ConfigInfo config = new ConfigInfo();
            config.Minimun = min;
            config.Maximum = max;
            config.UpperCase = chkUpper.Checked;
            config.LowerCase = chkLower.Checked;
            config.Chinese = chkChinese.Checked;
            config.Number = chkNumber.Checked;
            config.Custom = chkCustom.Checked;
            config.Defined = txtDefinedChars.Text.Trim();

            // If no mode option is checked, RandomType keeps the value that new ConfigInfo() gives
            // it.
            if (rRandom.Checked)
            {
                config.RandomType = RandomType.Random;
            }
            else if (rNewNameAndRandom.Checked)
            {
                config.RandomType = RandomType.NewNameAndRandom;
            }
            else if (rRandomAndNewName.Checked)
            {
                config.RandomType = RandomType.RandomAndNewName;
            }
            else if (rOldNameAndRandom.Checked)
            {
                config.RandomType = RandomType.OldNameAndRandom;
            }
            else if (rRandomAndOldName.Checked)
            {
                config.RandomType = RandomType.RandomAndOldName;
            }
            else if (rPattern.Checked)
            {
                config.RandomType = RandomType.Pattern;
            }

            // All three texts are saved even when their boxes are disabled, so a value typed
            // earlier survives a later change of mode.
            config.NewNameAndRandom = txtNewNameAndRandom.Text;
            config.RandomAndNewName = txtRandomAndNewName.Text;
            config.Pattern = txtPattern.Text;
            if (config.Custom)
            {
                // A custom set is rejected when it is empty or when General.IsValidFileName
                // returns false for it.
                if (config.Defined == "")
                {
                    MessageBox.Show("自定义个数为0了！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else if (!General.IsValidFileName(config.Defined))
                {
                    MessageBox.Show("自定义个数里有不能在文件名中使用的字符！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            // At least one character source must be chosen.
            if (!config.UpperCase && !config.LowerCase && !config.Chinese && !config.Number && !config.Custom)
            {
                MessageBox.Show("至少要有以下一种字符类型!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            _config = config;
            // Setting DialogResult closes a modal dialog, and the caller sees OK.
            DialogResult = DialogResult.OK;
        }

        private void chkCustom_CheckedChanged(object sender, EventArgs e)
        {
            txtDefinedChars.Enabled = chkCustom.Checked;
        }

        private void rNewRandomSet_CheckedChanged(object sender, EventArgs e)
        {
            txtNewNameAndRandom.Enabled = rNewNameAndRandom.Checked;
            txtRandomAndNewName.Enabled = rRandomAndNewName.Checked;
            txtPattern.Enabled = rPattern.Checked;
        }

        private void FrmCfg_Load(object sender, EventArgs e)
        {
            // Makes Enter trigger btnOk_Click and Esc trigger btnCancel.
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
            if (_config == null)
            {
                _config = new ConfigInfo();
            }
            Set(_config);
        }

        /// <summary>
        /// Copies a ConfigInfo onto the controls; it is the reverse of the reading done in
        /// btnOk_Click.
        /// </summary>
        private void Set(ConfigInfo cfg)
        {
            chkUpper.Checked = cfg.UpperCase;
            chkLower.Checked = cfg.LowerCase;
            chkNumber.Checked = cfg.Number;
            chkChinese.Checked = cfg.Chinese;
            chkCustom.Checked = cfg.Custom;
            txtDefinedChars.Text = cfg.Defined;
            txtDefinedChars.Enabled = cfg.Custom;
            // Shows a single number when both bounds are equal or the minimum is 0. For example, 0
            // and 8 show as "8", and 3 and 8 show as "3-8".
            if (cfg.Maximum == cfg.Minimun)
            {
                txtMinMax.Text = cfg.Maximum.ToString();
            }
            else if (cfg.Minimun == 0)
            {
                txtMinMax.Text = cfg.Maximum.ToString();
            }
            else
            {
                txtMinMax.Text = cfg.Minimun.ToString() + "-" + cfg.Maximum.ToString();
            }
            // A RandomType with no matching case leaves every mode option unchanged.
            switch (cfg.RandomType)
            {
                case RandomType.Random:
                    rRandom.Checked = true; break;
                case RandomType.NewNameAndRandom:
                    rNewNameAndRandom.Checked = true; break;
                case RandomType.RandomAndNewName:
                    rRandomAndNewName.Checked = true; break;
                case RandomType.OldNameAndRandom:
                    rOldNameAndRandom.Checked = true; break;
                case RandomType.RandomAndOldName:
                    rRandomAndOldName.Checked = true; break;
                case RandomType.Pattern:
                    rPattern.Checked = true; break;
            }
            // Enables the matching text boxes directly so their state fits the checked option
            // without relying on the CheckedChanged handler.
            txtNewNameAndRandom.Enabled = rNewNameAndRandom.Checked;
            txtRandomAndNewName.Enabled = rRandomAndNewName.Checked;
            txtPattern.Enabled = rPattern.Checked;
        }
    }
}
