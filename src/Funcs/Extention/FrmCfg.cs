/*
 * Modal dialog that edits a ConfigInfo for the extension rename. The constructor keeps the given
 * settings, and on Load they are copied into the two radio buttons and three text boxes.
 * setControlsState enables only the boxes of the chosen mode, and it runs again whenever either
 * radio button changes. Confirming builds a fresh ConfigInfo from the controls, exposes it through
 * Config and closes with OK. Cancelling leaves Config as the object passed in.
 */
using Spirit.Utils.Common;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Spirit.Funcs.Extention
{
    public class FrmCfg : Form
    {
        /// <summary>
        /// Holds the settings passed in until confirming replaces them with a new object built from
        /// the controls.
        /// </summary>
        private ConfigInfo config;
        private System.ComponentModel.IContainer components;
        private Label label4;
        private Button btnCancel;
        private Button btnSure;
        private FontDialog fontDialog1;
        public RadioButton rbtnAll;
        public RadioButton rbtnOne;
        public TextBox txtNewAllExt;
        public TextBox txtNewExt;
        public TextBox txtOldExt;
        private Label label8;

        public ConfigInfo Config
        {
            get
            {
                return this.config;
            }
        }

      
        public FrmCfg(ConfigInfo configInfo)
        {
            this.config = configInfo;
            this.InitializeComponent();
        }

        /// <summary>
        /// Runs when the form first loads, so the controls show the current settings before the
        /// user edits them.
        /// </summary>
        private void FrmConfig_Load(object sender, EventArgs e)
        {
            ShowConfig(this.config);
            setControlsState();
        }

        private void ShowConfig(ConfigInfo configInfo)
        {
            // Both are cleared first and then set from IsAll and its negation, so exactly one ends
            // up checked.
            this.rbtnAll.Checked = false;
            this.rbtnOne.Checked = false;

            this.rbtnAll.Checked = configInfo.IsAll;
            this.rbtnOne.Checked = !configInfo.IsAll;

            this.txtNewAllExt.Text = configInfo.AllNewExt;
            this.txtOldExt.Text = configInfo.OldExt;
            this.txtNewExt.Text = configInfo.NewExt;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog and makes ShowDialog return Cancel.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Creates a new ConfigInfo instead of changing the passed one, so the caller's object
        /// stays untouched; text is stored as typed, with no trimming or dot added, because FrmRun
        /// normalizes it through GetExtName.
        /// </summary>
        private void btnSure_Click(object sender, EventArgs e)
        {
            string msg = string.Empty;
            if (!string.IsNullOrEmpty(msg))
            {
                MsgBoxs.ShowWarning(msg);
                return;
            }

            this.config = new ConfigInfo { IsAll = this.rbtnAll.Checked, AllNewExt = this.txtNewAllExt.Text, OldExt = this.txtOldExt.Text, NewExt = this.txtNewExt.Text };
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Example: with rbtnAll checked only txtNewAllExt is enabled and white, while txtOldExt
        /// and txtNewExt are disabled and light gray; otherwise it is the reverse.
        /// </summary>
        public void setControlsState()
        {
            if (this.rbtnAll.Checked)
            {
                this.txtNewAllExt.Enabled = true;
                this.txtOldExt.Enabled = false;
                this.txtNewExt.Enabled = false;

                txtNewAllExt.BackColor= Color.White;
                txtOldExt.BackColor= Color.LightGray;
                txtNewExt.BackColor= Color.LightGray;
            }
            else
            {
                this.txtNewAllExt.Enabled = false;
                this.txtOldExt.Enabled = true;
                this.txtNewExt.Enabled = true;

                txtNewAllExt.BackColor = Color.LightGray;
                txtOldExt.BackColor = Color.White;
                txtNewExt.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Checking one radio button unchecks the other, so both handlers can fire for one click;
        /// each recomputes the state from rbtnAll alone.
        /// </summary>
        private void rbtnAll_CheckedChanged(object sender, EventArgs e)
        {
            setControlsState();
        }

        private void rbtnOne_CheckedChanged(object sender, EventArgs e)
        {
            setControlsState();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSure = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.rbtnAll = new System.Windows.Forms.RadioButton();
            this.rbtnOne = new System.Windows.Forms.RadioButton();
            this.txtNewAllExt = new System.Windows.Forms.TextBox();
            this.txtOldExt = new System.Windows.Forms.TextBox();
            this.txtNewExt = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(506, 163);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSure
            // 
            this.btnSure.Location = new System.Drawing.Point(423, 163);
            this.btnSure.Margin = new System.Windows.Forms.Padding(4);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(75, 28);
            this.btnSure.TabIndex = 0;
            this.btnSure.Text = "确定";
            this.btnSure.UseVisualStyleBackColor = true;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label8.ForeColor = System.Drawing.Color.Gray;
            this.label8.Location = new System.Drawing.Point(402, 74);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(107, 12);
            this.label8.TabIndex = 19;
            this.label8.Text = "eg: .txt 或 .tiff";
            // 
            // rbtnAll
            // 
            this.rbtnAll.AutoSize = true;
            this.rbtnAll.Location = new System.Drawing.Point(35, 70);
            this.rbtnAll.Name = "rbtnAll";
            this.rbtnAll.Size = new System.Drawing.Size(193, 18);
            this.rbtnAll.TabIndex = 0;
            this.rbtnAll.TabStop = true;
            this.rbtnAll.Text = "所有文件扩展名更改为：";
            this.rbtnAll.UseVisualStyleBackColor = true;
            this.rbtnAll.CheckedChanged += new System.EventHandler(this.rbtnAll_CheckedChanged);
            // 
            // rbtnOne
            // 
            this.rbtnOne.AutoSize = true;
            this.rbtnOne.Location = new System.Drawing.Point(35, 112);
            this.rbtnOne.Name = "rbtnOne";
            this.rbtnOne.Size = new System.Drawing.Size(81, 18);
            this.rbtnOne.TabIndex = 2;
            this.rbtnOne.TabStop = true;
            this.rbtnOne.Text = "指定改变:";
            this.rbtnOne.UseVisualStyleBackColor = true;
            this.rbtnOne.CheckedChanged += new System.EventHandler(this.rbtnOne_CheckedChanged);
            // 
            // txtNewAllExt
            // 
            this.txtNewAllExt.Location = new System.Drawing.Point(231, 68);
            this.txtNewAllExt.Name = "txtNewAllExt";
            this.txtNewAllExt.Size = new System.Drawing.Size(168, 23);
            this.txtNewAllExt.TabIndex = 1;
            // 
            // txtOldExt
            // 
            this.txtOldExt.Location = new System.Drawing.Point(119, 109);
            this.txtOldExt.Name = "txtOldExt";
            this.txtOldExt.Size = new System.Drawing.Size(168, 23);
            this.txtOldExt.TabIndex = 3;
            // 
            // txtNewExt
            // 
            this.txtNewExt.Location = new System.Drawing.Point(344, 109);
            this.txtNewExt.Name = "txtNewExt";
            this.txtNewExt.Size = new System.Drawing.Size(168, 23);
            this.txtNewExt.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(292, 114);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 14);
            this.label4.TabIndex = 18;
            this.label4.Text = "替换为:";
            // 
            // FrmConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(601, 217);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.rbtnAll);
            this.Controls.Add(this.btnSure);
            this.Controls.Add(this.rbtnOne);
            this.Controls.Add(this.txtNewAllExt);
            this.Controls.Add(this.txtOldExt);
            this.Controls.Add(this.txtNewExt);
            this.Controls.Add(this.label4);
            this.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmConfig";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.Load += new System.EventHandler(this.FrmConfig_Load);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.txtNewExt, 0);
            this.Controls.SetChildIndex(this.txtOldExt, 0);
            this.Controls.SetChildIndex(this.txtNewAllExt, 0);
            this.Controls.SetChildIndex(this.rbtnOne, 0);
            this.Controls.SetChildIndex(this.btnSure, 0);
            this.Controls.SetChildIndex(this.rbtnAll, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
