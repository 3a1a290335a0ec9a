/*
 * Edits a ConfigInfo through two groups of radio buttons, one for the file name and one for the
 * extension. The constructor keeps the caller's object, and the Load event copies its two case
 * styles onto the buttons. OK builds a new ConfigInfo from the checked buttons, replaces the field
 * with it and sets DialogResult to OK. The caller should read Config only after that, since Cancel
 * leaves the field as it was passed in.
 */
using System;
using System.Windows.Forms;

namespace Spirit.Funcs.UppercaseLowercase.Files
{
    /// <summary>配置窗口。</summary>
    public partial class FrmCfg : Form
    {
        /// <summary>配置信息。</summary>
        private ConfigInfo config;

        /// <summary>配置信息。</summary>
        public ConfigInfo Config => config;

        /// <summary>初始化窗口 <see cref="FrmCfg"/> 类的新实例。</summary>
        /// <param name="configInfo">配置信息。</param>
        public FrmCfg(ConfigInfo configInfo)
        {
            // The field is set before the form loads because FrmCfg_Load reads it through
            // ShowConfig.
            config = configInfo;
            InitializeComponent();
        }

        /// <summary>窗口加载事件，初始化信息。</summary>
        /// <param name="sender">事件源，运行时由系统返回。</param>
        /// <param name="e">事件参数，运行时由系统返回。</param>
        private void FrmCfg_Load(object sender, EventArgs e)
        {
            ShowConfig();
        }

        /// <summary>初始化信息。</summary>
        private void ShowConfig()
        {
            // Each button is checked only when the style matches it exactly. A style outside the
            // four values leaves a whole group unchecked.
            rbtnFUppercase.Checked = config.NameCaseStyle == CaseStyle.Uppercase;
            rbtnFLowercase.Checked = config.NameCaseStyle == CaseStyle.Lowercase;
            rbtnFTitleCase.Checked = config.NameCaseStyle == CaseStyle.TitleCase;
            rbtnFUnchanged.Checked = config.NameCaseStyle == CaseStyle.Unchanged;
            rbtnEUppercase.Checked = config.ExtensionCaseStyle == CaseStyle.Uppercase;
            rbtnELowercase.Checked = config.ExtensionCaseStyle == CaseStyle.Lowercase;
            rbtnETitleCase.Checked = config.ExtensionCaseStyle == CaseStyle.TitleCase;
            rbtnEUnchanged.Checked = config.ExtensionCaseStyle == CaseStyle.Unchanged;
        }

        /// <summary>确定按钮点击事件。</summary>
        /// <param name="sender">事件源，运行时由系统返回。</param>
        /// <param name="e">事件参数，运行时由系统返回。</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // A fresh object is built, so the instance passed to the constructor is never changed.
            ConfigInfo info = new ConfigInfo();

            if (rbtnFUppercase.Checked)
            {
                info.NameCaseStyle = CaseStyle.Uppercase;
            }
            else if (rbtnFLowercase.Checked)
            {
                info.NameCaseStyle = CaseStyle.Lowercase;
            }
            else if (rbtnFTitleCase.Checked)
            {
                info.NameCaseStyle = CaseStyle.TitleCase;
            }
            else
            {
                // This branch covers both the unchanged button and a group where nothing is
                // checked, so such a group saves as Unchanged.
                info.NameCaseStyle = CaseStyle.Unchanged;
            }

            if (rbtnEUppercase.Checked)
            {
                info.ExtensionCaseStyle = CaseStyle.Uppercase;
            }
            else if (rbtnELowercase.Checked)
            {
                info.ExtensionCaseStyle = CaseStyle.Lowercase;
            }
            else if (rbtnETitleCase.Checked)
            {
                info.ExtensionCaseStyle = CaseStyle.TitleCase;
            }
            else
            {
                info.ExtensionCaseStyle = CaseStyle.Unchanged;
            }

            config = info;
            // Setting DialogResult on a modal form closes it, and the caller then reads the new
            // Config.
            DialogResult = DialogResult.OK;
        }

        /// <summary>放弃按钮点击事件。</summary>
        /// <param name="sender">事件源，运行时由系统返回。</param>
        /// <param name="e">事件参数，运行时由系统返回。</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
