/*
 * A dialog that edits a character-deletion settings object. The constructor copies the given
 * settings into two radio buttons and four text boxes, and OK builds a new settings object from
 * them. Only the side picked by the radio buttons has its boxes enabled. Only that side's position
 * and count are checked before the dialog closes with OK. Config returns the object passed in
 * until OK succeeds, so cancelling leaves the caller's settings as they were.
 */
using Spirit.Utils.Common;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Spirit.Funcs.CharactersDelete
{
    /// <summary>
    /// 参数配置窗口
    /// </summary>
    public class FrmCfg : Form
    {
        private RadioButton rbtnFront;
        private RadioButton rbtnBack;
        private TextBox txtIndexFront;
        private TextBox txtIndexBack;
        private TextBox txtCountFront;
        private TextBox txtCountBack;
        private Label lblUnitFront;
        private Label lblUnitBack;
        private Label lblCountFront;
        private Label lblCountBack;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// 配置
        /// </summary>
        private ConfigInfo _ConfigInfo;

        /// <summary>
        /// 配置
        /// </summary>
        public ConfigInfo Config
        {
            get { return _ConfigInfo; }
        }

        /// <summary>
        /// 构造
        /// </summary>
        public FrmCfg(ConfigInfo configInfo)
        {
            this._ConfigInfo = configInfo;
            InitializeComponent();
            this.rbtnFront.Checked = configInfo.IsFront;
            this.rbtnBack.Checked = !configInfo.IsFront;
            this.txtIndexFront.Text = configInfo.IndexFront?.ToString();
            this.txtIndexBack.Text = configInfo.IndexBack?.ToString();
            this.txtCountFront.Text = configInfo.CountFront?.ToString();
            this.txtCountBack.Text = configInfo.CountBack?.ToString();
            // Brings the enabled state of the boxes in line with the side loaded from the
            // settings; the handler ignores its sender and args.
            setControlsState(null, EventArgs.Empty);
        }

        /// <summary>
        /// 确定按钮
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            ConfigInfo cfg = new ConfigInfo()
            {
                IsFront = this.rbtnFront.Checked,
                IndexFront = General.GetIntFromTextBox(this.txtIndexFront),
                IndexBack = General.GetIntFromTextBox(this.txtIndexBack),
                CountFront = General.GetIntFromTextBox(this.txtCountFront),
                CountBack = General.GetIntFromTextBox(this.txtCountBack)
            };
            // Only the chosen side is checked, and the other side's values are stored as parsed,
            // possibly null. Example: with front chosen, skip 2 and a blank count give a null
            // count, so a warning appears and the dialog stays open.
            int? index = cfg.IsFront ? cfg.IndexFront : cfg.IndexBack;
            int? count = cfg.IsFront ? cfg.CountFront : cfg.CountBack;
            if (index == null || count == null || index < 0 || count < 0)
            {
                MsgBoxs.ShowWarning("位置和数量须为不小于0的整数。");
                return;
            }
            // The object is replaced only after the check, so once OK succeeds, Config's chosen
            // side always has a non-negative position and count.
            this._ConfigInfo = cfg;
            // Setting DialogResult closes the modal dialog; btnCancel closes it through its own
            // DialogResult instead.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 调整控件状态：只启用选中的一侧
        /// </summary>
        private void setControlsState(object sender, EventArgs e)
        {
            bool front = this.rbtnFront.Checked;
            this.txtIndexFront.Enabled = this.txtCountFront.Enabled = front;
            this.txtIndexBack.Enabled = this.txtCountBack.Enabled = !front;
        }

        /// <summary>
        /// 界面初始化
        /// </summary>
        private void InitializeComponent()
        {
            this.rbtnFront = new RadioButton();
            this.rbtnBack = new RadioButton();
            this.txtIndexFront = new TextBox();
            this.txtIndexBack = new TextBox();
            this.txtCountFront = new TextBox();
            this.txtCountBack = new TextBox();
            this.lblUnitFront = new Label();
            this.lblUnitBack = new Label();
            this.lblCountFront = new Label();
            this.lblCountBack = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            //
            // rbtnFront
            //
            this.rbtnFront.AutoSize = true;
            this.rbtnFront.Location = new Point(40, 40);
            this.rbtnFront.Name = "rbtnFront";
            this.rbtnFront.TabIndex = 0;
            this.rbtnFront.Text = "从前面删除，跳过";
            this.rbtnFront.CheckedChanged += new EventHandler(this.setControlsState);
            //
            // txtIndexFront
            //
            this.txtIndexFront.Location = new Point(200, 38);
            this.txtIndexFront.Name = "txtIndexFront";
            this.txtIndexFront.Size = new Size(60, 23);
            this.txtIndexFront.TabIndex = 1;
            this.txtIndexFront.TextAlign = HorizontalAlignment.Center;
            //
            // lblUnitFront
            //
            this.lblUnitFront.AutoSize = true;
            this.lblUnitFront.Location = new Point(265, 42);
            this.lblUnitFront.Name = "lblUnitFront";
            this.lblUnitFront.Text = "个字符后，删除";
            //
            // txtCountFront
            //
            this.txtCountFront.Location = new Point(390, 38);
            this.txtCountFront.Name = "txtCountFront";
            this.txtCountFront.Size = new Size(60, 23);
            this.txtCountFront.TabIndex = 2;
            this.txtCountFront.TextAlign = HorizontalAlignment.Center;
            //
            // lblCountFront
            //
            this.lblCountFront.AutoSize = true;
            this.lblCountFront.Location = new Point(455, 42);
            this.lblCountFront.Name = "lblCountFront";
            this.lblCountFront.Text = "个字符";
            //
            // rbtnBack
            //
            this.rbtnBack.AutoSize = true;
            this.rbtnBack.Location = new Point(40, 90);
            this.rbtnBack.Name = "rbtnBack";
            this.rbtnBack.TabIndex = 3;
            this.rbtnBack.Text = "从后面删除，跳过";
            this.rbtnBack.CheckedChanged += new EventHandler(this.setControlsState);
            //
            // txtIndexBack
            //
            this.txtIndexBack.Location = new Point(200, 88);
            this.txtIndexBack.Name = "txtIndexBack";
            this.txtIndexBack.Size = new Size(60, 23);
            this.txtIndexBack.TabIndex = 4;
            this.txtIndexBack.TextAlign = HorizontalAlignment.Center;
            //
            // lblUnitBack
            //
            this.lblUnitBack.AutoSize = true;
            this.lblUnitBack.Location = new Point(265, 92);
            this.lblUnitBack.Name = "lblUnitBack";
            this.lblUnitBack.Text = "个字符后，删除";
            //
            // txtCountBack
            //
            this.txtCountBack.Location = new Point(390, 88);
            this.txtCountBack.Name = "txtCountBack";
            this.txtCountBack.Size = new Size(60, 23);
            this.txtCountBack.TabIndex = 5;
            this.txtCountBack.TextAlign = HorizontalAlignment.Center;
            //
            // lblCountBack
            //
            this.lblCountBack.AutoSize = true;
            this.lblCountBack.Location = new Point(455, 92);
            this.lblCountBack.Name = "lblCountBack";
            this.lblCountBack.Text = "个字符";
            //
            // btnOK
            //
            this.btnOK.Location = new Point(330, 150);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 28);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(413, 150);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 28);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            //
            // FrmCfg
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(520, 200);
            this.Controls.AddRange(new Control[] { this.rbtnFront, this.txtIndexFront, this.lblUnitFront, this.txtCountFront, this.lblCountFront,
                this.rbtnBack, this.txtIndexBack, this.lblUnitBack, this.txtCountBack, this.lblCountBack, this.btnOK, this.btnCancel });
            this.Font = new Font("宋体", 10F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCfg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "删除字符";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
