/*
 * Dialog for the duplicate-name setting. The constructor copies the given ConfigInfo into the two
 * radio buttons and the pattern box. OK builds a new ConfigInfo and rejects an AddNumber pattern
 * lacking ConfigInfo.NameTag. Otherwise it replaces the stored config and closes with OK. Callers
 * read Config after OK; if the dialog is cancelled, Config is still the object passed in.
 */
using System;
using System.Windows.Forms;

namespace Spirit.Funcs.NamesRepeatedSetting
{
    public partial class FrmCfg : Form
    {
        private ConfigInfo configInfo;
        public ConfigInfo Config { get { return configInfo; } }

        public FrmCfg(ConfigInfo configInfo)
        {
            this.configInfo = configInfo;

            InitializeComponent();

            // Enter clicks btnOK and Esc clicks btnCancel.
            this.AcceptButton = btnOK;//设置确定
            this.CancelButton = btnCancel;//设置取消

            // Radio buttons in one container uncheck each other, so if both flags are true the
            // second assignment wins.
            rbWarning.Checked = this.configInfo.Warning;
            rbAddNumber.Checked = this.configInfo.AddNumber;
            tbPattern.Text = this.configInfo.Pattern;
        }
        private void BtnOK_Click(object sender, EventArgs e)
        {
            try
            {
                ConfigInfo newConfigInfo = new ConfigInfo();
                newConfigInfo.Warning = rbWarning.Checked;
                newConfigInfo.AddNumber = rbAddNumber.Checked;
                newConfigInfo.Pattern = tbPattern.Text;

                // Validation runs only when AddNumber is chosen. On failure DialogResult is left
                // unset, so the form stays open for correction.
                if (newConfigInfo.AddNumber && (!newConfigInfo.Pattern.Contains(ConfigInfo.NameTag)))
                {
                    MessageBox.Show("重名添加序号的模式中没有包含可用的标识，必须包含“*”！"
                        , "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);                    
                    return;
                }

                // The stored config is replaced only after validation passes.
                this.configInfo = newConfigInfo;
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {                
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
