/*
 * Edits the translation settings without changing them until they pass the checks. The constructor
 * fills the fields from the given ConfigInfo. OK builds a new ConfigInfo from the trimmed inputs
 * and, only if it is valid, exposes it through Config and closes with OK. After Cancel, Config
 * still returns the object that was passed in.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Spirit.Funcs.Translates.Baidu
{
    /// <summary>
    /// 自动翻译设置窗体
    /// </summary>
    public class FrmCfg : Form
    {
        private ConfigInfo _configInfo;
        private Label lblUrl;
        private Label lblAppId;
        private Label lblSecretKey;
        private Label lblFrom;
        private Label lblTo;
        private TextBox txtUrl;
        private TextBox txtAppId;
        private TextBox txtSecretKey;
        private ComboBox cboFrom;
        private ComboBox cboTo;
        private Button btnOK;
        private Button btnCancel;

        public ConfigInfo Config
        {
            get { return _configInfo; }
        }

        public FrmCfg(ConfigInfo configInfo)
        {
            _configInfo = configInfo;
            InitializeComponent();
            txtUrl.Text = configInfo.Url;
            txtAppId.Text = configInfo.AppId;
            txtSecretKey.Text = configInfo.SecretKey;
            // Setting Text rather than SelectedItem lets a saved language code appear even when it
            // is not among the list items, because the combo boxes accept free text.
            cboFrom.Text = configInfo.From;
            cboTo.Text = configInfo.To;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ConfigInfo config = new ConfigInfo
            {
                Url = txtUrl.Text.Trim(),
                AppId = txtAppId.Text.Trim(),
                SecretKey = txtSecretKey.Text.Trim(),
                From = cboFrom.Text.Trim(),
                To = cboTo.Text.Trim(),
            };
            // The URL, app ID and key must be non-empty after trimming. A failed check returns
            // with DialogResult unset, so the dialog stays open.
            if (config.Url == "" || config.AppId == "" || config.SecretKey == "")
            {
                MessageBox.Show("请填写服务地址、APP ID 和密钥！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // auto is offered in both lists but accepted only as the source. For example,
            // From=auto with To=en passes, while To=auto is rejected.
            if (config.From == "" || config.To == "" || config.To == "auto")
            {
                MessageBox.Show("请选择源语言和目标语言！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            _configInfo = config;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            string[] languages = { "auto", "zh", "en", "cht", "jp", "kor", "fra", "de", "spa", "ru" };
            this.lblUrl = new Label();
            this.lblAppId = new Label();
            this.lblSecretKey = new Label();
            this.lblFrom = new Label();
            this.lblTo = new Label();
            this.txtUrl = new TextBox();
            this.txtAppId = new TextBox();
            this.txtSecretKey = new TextBox();
            this.cboFrom = new ComboBox();
            this.cboTo = new ComboBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // labels
            // 
            this.lblUrl.Location = new Point(20, 23);
            this.lblUrl.Size = new Size(90, 20);
            this.lblUrl.Text = "服务地址：";
            this.lblAppId.Location = new Point(20, 58);
            this.lblAppId.Size = new Size(90, 20);
            this.lblAppId.Text = "APP ID：";
            this.lblSecretKey.Location = new Point(20, 93);
            this.lblSecretKey.Size = new Size(90, 20);
            this.lblSecretKey.Text = "密钥：";
            this.lblFrom.Location = new Point(20, 128);
            this.lblFrom.Size = new Size(90, 20);
            this.lblFrom.Text = "源语言：";
            this.lblTo.Location = new Point(220, 128);
            this.lblTo.Size = new Size(80, 20);
            this.lblTo.Text = "目标语言：";
            // 
            // txtUrl
            // 
            this.txtUrl.Location = new Point(110, 20);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new Size(330, 21);
            this.txtUrl.TabIndex = 0;
            // 
            // txtAppId
            // 
            this.txtAppId.Location = new Point(110, 55);
            this.txtAppId.Name = "txtAppId";
            this.txtAppId.Size = new Size(330, 21);
            this.txtAppId.TabIndex = 1;
            // 
            // txtSecretKey
            // 
            this.txtSecretKey.Location = new Point(110, 90);
            this.txtSecretKey.Name = "txtSecretKey";
            this.txtSecretKey.Size = new Size(330, 21);
            this.txtSecretKey.TabIndex = 2;
            this.txtSecretKey.UseSystemPasswordChar = true;
            // 
            // cboFrom
            // 
            this.cboFrom.Items.AddRange(languages);
            this.cboFrom.Location = new Point(110, 125);
            this.cboFrom.Name = "cboFrom";
            this.cboFrom.Size = new Size(90, 21);
            this.cboFrom.TabIndex = 3;
            // 
            // cboTo
            // 
            this.cboTo.Items.AddRange(languages);
            this.cboTo.Location = new Point(300, 125);
            this.cboTo.Name = "cboTo";
            this.cboTo.Size = new Size(90, 21);
            this.cboTo.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(280, 170);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 25);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "确定(&O)";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(365, 170);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消(&C)";
            // 
            // FrmCfg
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(460, 210);
            this.Controls.AddRange(new Control[] { this.lblUrl, this.lblAppId, this.lblSecretKey, this.lblFrom, this.lblTo, this.txtUrl, this.txtAppId, this.txtSecretKey, this.cboFrom, this.cboTo, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCfg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "自动翻译（百度翻译）设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
