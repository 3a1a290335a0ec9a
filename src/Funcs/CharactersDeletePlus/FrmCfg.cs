using System;
using System.Drawing;
using System.Windows.Forms;
using Spirit.Utils.Common;

namespace Spirit.Funcs.CharactersDeletePlus
{
    /// <summary>
    /// 增强删除字符的参数窗口
    /// </summary>
    public class FrmCfg : Form
    {
        private Label lblStr;
        private TextBox txtStr;
        private RadioButton rbtnFront;
        private RadioButton rbtnBack;
        private TextBox txtFrontCount;
        private TextBox txtBackCount;
        private Label lblFrontUnit;
        private Label lblBackUnit;
        private CheckBox chbDelSelf;
        private Button btnOK;
        private Button btnCancel;

        private ConfigInfo _config;

        /// <summary>
        /// 配置
        /// </summary>
        public ConfigInfo Config
        {
            get { return _config; }
        }

        /// <summary>
        /// Config returns this instance until OK succeeds, so a cancelled dialog hands back the
        /// settings it was given.
        /// </summary>
        public FrmCfg(ConfigInfo configInfo)
        {
            _config = configInfo;
            InitializeComponent();
            this.txtStr.Text = configInfo.Str;
            this.rbtnFront.Checked = configInfo.IsFront;
            // Exactly one direction is selected; IsFront false always selects the back option.
            this.rbtnBack.Checked = !configInfo.IsFront;
            // A null count shows an empty box; FrmRun treats a null count as deleting everything
            // before or after the key.
            this.txtFrontCount.Text = configInfo.FrontCount?.ToString();
            this.txtBackCount.Text = configInfo.BackCount?.ToString();
            this.chbDelSelf.Checked = configInfo.DelSelf;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only an empty key is rejected, and the dialog stays open because DialogResult is not
            // set.
            if (this.txtStr.Text == "")
            {
                MsgBoxs.ShowWarning("请输入关键字符。");
                this.txtStr.Focus();
                return;
            }
            _config = new ConfigInfo()
            {
                Str = this.txtStr.Text,
                IsFront = this.rbtnFront.Checked,
                IsBack = this.rbtnBack.Checked,
                FrontCount = General.GetIntFromTextBox(this.txtFrontCount),
                BackCount = General.GetIntFromTextBox(this.txtBackCount),
                DelSelf = this.chbDelSelf.Checked
            };
            // Setting DialogResult closes the modal dialog.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblStr = new Label();
            this.txtStr = new TextBox();
            this.rbtnFront = new RadioButton();
            this.rbtnBack = new RadioButton();
            this.txtFrontCount = new TextBox();
            this.txtBackCount = new TextBox();
            this.lblFrontUnit = new Label();
            this.lblBackUnit = new Label();
            this.chbDelSelf = new CheckBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            //
            // lblStr
            //
            this.lblStr.AutoSize = true;
            this.lblStr.Location = new Point(30, 33);
            this.lblStr.Name = "lblStr";
            this.lblStr.Text = "关键字符：";
            //
            // txtStr
            //
            this.txtStr.Location = new Point(120, 30);
            this.txtStr.Name = "txtStr";
            this.txtStr.Size = new Size(360, 23);
            this.txtStr.TabIndex = 0;
            //
            // rbtnFront
            //
            this.rbtnFront.AutoSize = true;
            this.rbtnFront.Location = new Point(30, 75);
            this.rbtnFront.Name = "rbtnFront";
            this.rbtnFront.TabIndex = 1;
            this.rbtnFront.Text = "删除关键字符前面的字符，保留开头";
            //
            // txtFrontCount
            //
            this.txtFrontCount.Location = new Point(320, 73);
            this.txtFrontCount.Name = "txtFrontCount";
            this.txtFrontCount.Size = new Size(60, 23);
            this.txtFrontCount.TabIndex = 2;
            this.txtFrontCount.TextAlign = HorizontalAlignment.Center;
            //
            // lblFrontUnit
            //
            this.lblFrontUnit.AutoSize = true;
            this.lblFrontUnit.Location = new Point(385, 77);
            this.lblFrontUnit.Name = "lblFrontUnit";
            this.lblFrontUnit.Text = "个字符";
            //
            // rbtnBack
            //
            this.rbtnBack.AutoSize = true;
            this.rbtnBack.Location = new Point(30, 110);
            this.rbtnBack.Name = "rbtnBack";
            this.rbtnBack.TabIndex = 3;
            this.rbtnBack.Text = "删除关键字符后面的字符，保留末尾";
            //
            // txtBackCount
            //
            this.txtBackCount.Location = new Point(320, 108);
            this.txtBackCount.Name = "txtBackCount";
            this.txtBackCount.Size = new Size(60, 23);
            this.txtBackCount.TabIndex = 4;
            this.txtBackCount.TextAlign = HorizontalAlignment.Center;
            //
            // lblBackUnit
            //
            this.lblBackUnit.AutoSize = true;
            this.lblBackUnit.Location = new Point(385, 112);
            this.lblBackUnit.Name = "lblBackUnit";
            this.lblBackUnit.Text = "个字符";
            //
            // chbDelSelf
            //
            this.chbDelSelf.AutoSize = true;
            this.chbDelSelf.Location = new Point(30, 145);
            this.chbDelSelf.Name = "chbDelSelf";
            this.chbDelSelf.TabIndex = 5;
            this.chbDelSelf.Text = "同时删除关键字符";
            //
            // btnOK
            //
            this.btnOK.Location = new Point(322, 185);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 28);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(405, 185);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 28);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            //
            // FrmCfg
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(510, 230);
            this.Controls.AddRange(new Control[] { this.lblStr, this.txtStr, this.rbtnFront, this.txtFrontCount, this.lblFrontUnit,
                this.rbtnBack, this.txtBackCount, this.lblBackUnit, this.chbDelSelf, this.btnOK, this.btnCancel });
            this.Font = new Font("宋体", 10F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCfg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "增强删除字符";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
