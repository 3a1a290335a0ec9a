using Newtonsoft.Json;
using Spirit.Utils.Common;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Spirit.Funcs.CharactersInsert
{
    /// <summary>
    /// 参数配置窗口
    /// </summary>
    public class FrmCfg : Form
    {
        /// <summary>
        /// 组件容器
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Label lblUnitBack;

        private Label lblUnitFront;

        /// <summary>
        /// 取消按钮
        /// </summary>
        private Button btnCancel;

        private Button btnOK;

        private Label lblContentBack;

        private Label lblContentFront;

        public TextBox txtContentFront;

        public RadioButton rbtnBack;

        public RadioButton rbtnFront;

        public TextBox txtIndexBack;

        public TextBox txtIndexFront;

        public TextBox txtContentBack;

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
        /// <param name="configInfo"></param>
        public FrmCfg(ConfigInfo configInfo)
        {
            //构造赋值
            this._ConfigInfo = configInfo;
            //界面初始化
            InitializeComponent();
            //初始化配置
            initializeConfig(configInfo);
            //默认按钮
            this.AcceptButton = this.btnOK;
            // Already set in InitializeComponent. AcceptButton is set only here, so Enter goes
            // through btnOK_Click's checks.
            this.CancelButton = this.btnCancel;
            //挂钩事件
            this.btnCancel.Click += btnCancel_Click;
        }

        /// <summary>
        /// 初始化配置
        /// </summary>
        protected void initializeConfig(string json)
        {
            //反序列配置
            ConfigInfo configInfo = JsonConvert.DeserializeObject<ConfigInfo>(json);
            //判断是否正确
            if (configInfo == null)
            {
                //警告
                MsgBoxs.ShowWarning("Unusual parameters.");
                // A json that deserializes to null leaves the controls as they were; malformed
                // json throws from JsonConvert.
                return;
            }
            //初始化配置
            initializeConfig(configInfo);
        }

        /// <summary>
        /// 初始化配置
        /// </summary>
        /// <param name="configInfo"></param>
        private void initializeConfig(ConfigInfo configInfo)
        {
            // Both buttons are set explicitly. Each change raises CheckedChanged, and the call
            // below covers the case where nothing changed.
            this.rbtnFront.Checked = configInfo.InsertFromFront;
            this.rbtnBack.Checked = !configInfo.InsertFromFront;
            // A null index shows an empty box.
            this.txtIndexFront.Text = configInfo.IndexFront.HasValue ? configInfo.IndexFront.Value.ToString() : "";
            this.txtIndexBack.Text = configInfo.IndexBack.HasValue ? configInfo.IndexBack.Value.ToString() : "";
            this.txtContentFront.Text = configInfo.ContentFront;
            this.txtContentBack.Text = configInfo.ContentBack;
            //调整控件状态
            setControlsState();
        }

        /// <summary>
        /// 获取新的配置
        /// </summary>
        /// <returns></returns>
        protected object getNewConfig(ref string message)
        {
            // Both sides are read whatever the direction, so the inactive side's index and content
            // are kept in the saved config too.
            ConfigInfo config = new ConfigInfo()
            {
                InsertFromFront = this.rbtnFront.Checked,
                IndexFront = General.GetIntFromTextBox(this.txtIndexFront),
                IndexBack = General.GetIntFromTextBox(this.txtIndexBack),
                ContentFront = this.txtContentFront.Text,
                ContentBack = this.txtContentBack.Text
            };
            // Only the chosen side's index must be present. Failure is signalled through message;
            // the config is returned either way.
            if ((config.InsertFromFront ? config.IndexFront : config.IndexBack) == null)
            {
                message = "插入位置须为整数。";
            }
            return config;
        }

        /// <summary>
        /// 确定按钮
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            //要返回的错误信息
            string message = string.Empty;
            object o = getNewConfig(ref message);
            //判断是否正确
            if (!string.IsNullOrEmpty(message))
            {
                //检测错误，则返回
                MsgBoxs.ShowWarning(message);
                return;
            }
            // Replaced only after validation; a cancelled dialog leaves Config as passed to the
            // constructor.
            this._ConfigInfo = (ConfigInfo)o;
            //设置返回结果
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 调整控件状态
        /// </summary>
        public void setControlsState()
        {
            // The inactive side is disabled and grayed but keeps its text, so switching back
            // restores it.
            if (this.rbtnFront.Checked)
            {
                this.txtIndexFront.Enabled = true;
                this.txtContentFront.Enabled = true;
                //换白色
                this.txtIndexFront.BackColor = Color.White;
                this.txtContentFront.BackColor = Color.White;
                //禁用性控件
                this.txtIndexBack.Enabled = false;
                this.txtContentBack.Enabled = false;
                //换颜色
                this.txtIndexBack.BackColor = Color.LightGray;
                this.txtContentBack.BackColor = Color.LightGray;
            }
            else
            {
                //禁用性控件
                this.txtIndexFront.Enabled = false;
                this.txtContentFront.Enabled = false;
                //换颜色
                this.txtIndexFront.BackColor = Color.LightGray;
                this.txtContentFront.BackColor = Color.LightGray;

                this.txtIndexBack.Enabled = true;
                this.txtContentBack.Enabled = true;
                //换白色
                this.txtIndexBack.BackColor = Color.White;
                this.txtContentBack.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Toggling fires both handlers. The state depends only on rbtnFront, so running it twice
        /// gives the same result.
        /// </summary>
        private void rbtnFront_CheckedChanged(object sender, EventArgs e)
        {
            setControlsState();
        }

        private void rbtnBack_CheckedChanged(object sender, EventArgs e)
        {
            setControlsState();
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 界面初始化
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCfg));
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.lblContentBack = new Label();
            this.lblContentFront = new Label();
            this.txtContentBack = new TextBox();
            this.txtContentFront = new TextBox();
            this.rbtnBack = new RadioButton();
            this.rbtnFront = new RadioButton();
            this.lblUnitBack = new Label();
            this.txtIndexBack = new TextBox();
            this.lblUnitFront = new Label();
            this.txtIndexFront = new TextBox();
            this.SuspendLayout();
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(490, 278);
            this.btnCancel.Margin = new Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 28);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            //
            // btnOK
            //
            this.btnOK.Location = new Point(407, 278);
            this.btnOK.Margin = new Padding(4);
            this.btnOK.Name = "btnSelect";
            this.btnOK.Size = new Size(75, 28);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            //
            // lblContentBack
            //
            this.lblContentBack.AutoSize = true;
            this.lblContentBack.Location = new Point(85, 221);
            this.lblContentBack.Name = "lblContentBack";
            this.lblContentBack.Size = new Size(35, 14);
            this.lblContentBack.TabIndex = 56;
            this.lblContentBack.Text = "内容：";
            //
            // lblContentFront
            //
            this.lblContentFront.AutoSize = true;
            this.lblContentFront.Location = new Point(85, 117);
            this.lblContentFront.Name = "lblContentFront";
            this.lblContentFront.Size = new Size(35, 14);
            this.lblContentFront.TabIndex = 55;
            this.lblContentFront.Text = "内容：";
            //
            // txtContentBack
            //
            this.txtContentBack.Location = new Point(123, 218);
            this.txtContentBack.Margin = new Padding(3, 2, 3, 2);
            this.txtContentBack.Name = "txtContentBack";
            this.txtContentBack.Size = new Size(442, 23);
            this.txtContentBack.TabIndex = 5;
            //
            // txtContentFront
            //
            this.txtContentFront.Location = new Point(123, 114);
            this.txtContentFront.Margin = new Padding(3, 2, 3, 2);
            this.txtContentFront.Name = "txtContentFront";
            this.txtContentFront.Size = new Size(442, 23);
            this.txtContentFront.TabIndex = 2;
            //
            // rbtnBack
            //
            this.rbtnBack.AutoSize = true;
            this.rbtnBack.Location = new Point(63, 184);
            this.rbtnBack.Margin = new Padding(3, 2, 3, 2);
            this.rbtnBack.Name = "rbtnBack";
            this.rbtnBack.Size = new Size(151, 18);
            this.rbtnBack.TabIndex = 3;
            this.rbtnBack.TabStop = true;
            this.rbtnBack.Text = "从后面插入，位置：";
            this.rbtnBack.UseVisualStyleBackColor = true;
            this.rbtnBack.CheckedChanged += new EventHandler(this.rbtnBack_CheckedChanged);
            //
            // rbtnFront
            //
            this.rbtnFront.AutoSize = true;
            this.rbtnFront.Location = new Point(63, 78);
            this.rbtnFront.Margin = new Padding(3, 2, 3, 2);
            this.rbtnFront.Name = "rbtnFront";
            this.rbtnFront.Size = new Size(151, 18);
            this.rbtnFront.TabIndex = 0;
            this.rbtnFront.TabStop = true;
            this.rbtnFront.Text = "从前面插入，位置：";
            this.rbtnFront.UseVisualStyleBackColor = true;
            this.rbtnFront.CheckedChanged += new EventHandler(this.rbtnFront_CheckedChanged);
            //
            // lblUnitBack
            //
            this.lblUnitBack.AutoSize = true;
            this.lblUnitBack.Location = new Point(310, 185);
            this.lblUnitBack.Name = "lblUnitBack";
            this.lblUnitBack.Size = new Size(63, 14);
            this.lblUnitBack.TabIndex = 49;
            this.lblUnitBack.Text = "个字符";
            //
            // txtIndexBack
            //
            this.txtIndexBack.Location = new Point(218, 181);
            this.txtIndexBack.Margin = new Padding(3, 2, 3, 2);
            this.txtIndexBack.Name = "txtIndexBack";
            this.txtIndexBack.Size = new Size(88, 23);
            this.txtIndexBack.TabIndex = 4;
            this.txtIndexBack.TextAlign = HorizontalAlignment.Center;
            //
            // lblUnitFront
            //
            this.lblUnitFront.AutoSize = true;
            this.lblUnitFront.Location = new Point(310, 81);
            this.lblUnitFront.Name = "lblUnitFront";
            this.lblUnitFront.Size = new Size(63, 14);
            this.lblUnitFront.TabIndex = 47;
            this.lblUnitFront.Text = "个字符";
            //
            // txtIndexFront
            //
            this.txtIndexFront.Location = new Point(218, 76);
            this.txtIndexFront.Margin = new Padding(3, 2, 3, 2);
            this.txtIndexFront.Name = "txtIndexFront";
            this.txtIndexFront.Size = new Size(88, 23);
            this.txtIndexFront.TabIndex = 1;
            this.txtIndexFront.TextAlign = HorizontalAlignment.Center;
            //
            // FrmCfg
            //
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(594, 328);
            this.Controls.Add(this.lblContentBack);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblContentFront);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtContentBack);
            this.Controls.Add(this.txtContentFront);
            this.Controls.Add(this.rbtnBack);
            this.Controls.Add(this.rbtnFront);
            this.Controls.Add(this.txtIndexFront);
            this.Controls.Add(this.lblUnitBack);
            this.Controls.Add(this.lblUnitFront);
            this.Controls.Add(this.txtIndexBack);
            this.Font = new Font("宋体", 10F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCfg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "参数配置";
            this.Controls.SetChildIndex(this.txtIndexBack, 0);
            this.Controls.SetChildIndex(this.lblUnitFront, 0);
            this.Controls.SetChildIndex(this.lblUnitBack, 0);
            this.Controls.SetChildIndex(this.txtIndexFront, 0);
            this.Controls.SetChildIndex(this.rbtnFront, 0);
            this.Controls.SetChildIndex(this.rbtnBack, 0);
            this.Controls.SetChildIndex(this.txtContentFront, 0);
            this.Controls.SetChildIndex(this.txtContentBack, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.lblContentFront, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.lblContentBack, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            //设置返回结果
            DialogResult = DialogResult.Cancel;
        }
    }
}
