/*
 * Dialog that edits a find-and-replace configuration. Load copies Find, Replace, Case and Regex
 * into the controls. OK writes the controls back into the same ConfigInfo object, which Config
 * returns. Cancelling leaves that object unchanged, because only BtnOkClick assigns to it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Spirit.Utils.Common;

namespace Spirit.Funcs.CharactersReplace
{
    public class FrmCfg : Form
    {
        ConfigInfo _configInfo =null;
        IContainer components = null;
        Button btnCancel;
        Button btnOK;
        Label lblCase;
        Label lblReplace;
        Label lblFind;
        public CheckBox chbRegex;
        public CheckBox chbCase;
        public TextBox txtReplace;
        public TextBox txtFind;
        Label lblTip;

        public ConfigInfo Config
        {
            get { return _configInfo; }
        }

        public FrmCfg(ConfigInfo configInfo)
        {
            InitializeComponent();

            _configInfo = configInfo;
        }

        void InitControls()
        {
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            
            this.txtFind.Text = _configInfo.Find;
            this.txtReplace.Text = _configInfo.Replace;
            // Overrides the checked default set in InitializeComponent with the stored value.
            this.chbCase.Checked = _configInfo.Case;
            this.chbRegex.Checked = _configInfo.Regex;
        }

        void BtnCancelClick(object sender, EventArgs e)
        {
            this.Close();
        }

        void BtnOkClick(object sender, EventArgs e)
        {
            _configInfo.Find = this.txtFind.Text;
            _configInfo.Replace = this.txtReplace.Text;
            _configInfo.Case = this.chbCase.Checked;
            _configInfo.Regex = this.chbRegex.Checked;
            // Setting DialogResult closes the modal dialog; btnCancel closes it with Cancel
            // through its own DialogResult property.
            this.DialogResult = DialogResult.OK;
        }

        void FrmCfg_Load(object sender, EventArgs e)
        {
            InitControls();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the icon is loaded from the form's resources under "$this.Icon".
        /// </summary>
        void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmCfg));
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.lblCase = new Label();
            this.chbRegex = new CheckBox();
            this.chbCase = new CheckBox();
            this.txtReplace = new TextBox();
            this.txtFind = new TextBox();
            this.lblReplace = new Label();
            this.lblFind = new Label();
            this.lblTip = new Label();
            this.SuspendLayout();
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(452, 221);
            this.btnCancel.Margin = new Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 28);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnOK.Location = new Point(369, 221);
            this.btnOK.Margin = new Padding(4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 28);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.BtnOkClick);
            this.lblCase.AutoSize = true;
            this.lblCase.Font = new Font("宋体", 10F);
            this.lblCase.Location = new Point(57, 144);
            this.lblCase.Name = "lblCase";
            this.lblCase.Size = new Size(35, 14);
            this.lblCase.TabIndex = 6;
            this.lblCase.Text = "选项：";
            this.chbRegex.AutoSize = true;
            this.chbRegex.Location = new Point(94, 169);
            this.chbRegex.Margin = new Padding(3, 2, 3, 2);
            this.chbRegex.Name = "chbRegex";
            this.chbRegex.Size = new Size(124, 18);
            this.chbRegex.TabIndex = 3;
            this.chbRegex.Text = "使用正则表达式";
            this.chbRegex.UseVisualStyleBackColor = true;
            this.chbCase.AutoSize = true;
            this.chbCase.Checked = true;
            this.chbCase.CheckState = CheckState.Checked;
            this.chbCase.Location = new Point(94, 142);
            this.chbCase.Margin = new Padding(3, 2, 3, 2);
            this.chbCase.Name = "chbCase";
            this.chbCase.Size = new Size(96, 18);
            this.chbCase.TabIndex = 2;
            this.chbCase.Text = "区分大小写";
            this.chbCase.UseVisualStyleBackColor = true;
            this.txtReplace.Location = new Point(94, 98);
            this.txtReplace.Margin = new Padding(3, 2, 3, 2);
            this.txtReplace.Name = "txtReplace";
            this.txtReplace.Size = new Size(406, 23);
            this.txtReplace.TabIndex = 1;
            this.txtFind.Location = new Point(94, 66);
            this.txtFind.Margin = new Padding(3, 2, 3, 2);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new Size(406, 23);
            this.txtFind.TabIndex = 0;
            this.lblReplace.AutoSize = true;
            this.lblReplace.Font = new Font("宋体", 10F);
            this.lblReplace.Location = new Point(42, 101);
            this.lblReplace.Name = "lblReplace";
            this.lblReplace.Size = new Size(49, 14);
            this.lblReplace.TabIndex = 1;
            this.lblReplace.Text = "替换为：";
            this.lblFind.AutoSize = true;
            this.lblFind.Font = new Font("宋体", 10F);
            this.lblFind.Location = new Point(55, 69);
            this.lblFind.Name = "lblFind";
            this.lblFind.Size = new Size(21, 14);
            this.lblFind.TabIndex = 0;
            this.lblFind.Text = "查找：";
            this.lblTip.AutoSize = true;
            this.lblTip.ForeColor = Color.DimGray;
            this.lblTip.Location = new Point(12, 229);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new Size(217, 14);
            this.lblTip.TabIndex = 43;
            this.lblTip.Text = "提示：文件的扩展名不参与替换";
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(540, 262);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.lblCase);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.chbRegex);
            this.Controls.Add(this.chbCase);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtReplace);
            this.Controls.Add(this.txtFind);
            this.Controls.Add(this.lblReplace);
            this.Controls.Add(this.lblFind);
            this.Font = new Font("宋体", 10F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Margin = new Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCfg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "替换字符";
            this.Load += new EventHandler(this.FrmCfg_Load);
            this.Controls.SetChildIndex(this.lblFind, 0);
            this.Controls.SetChildIndex(this.lblReplace, 0);
            this.Controls.SetChildIndex(this.txtFind, 0);
            this.Controls.SetChildIndex(this.txtReplace, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.chbCase, 0);
            this.Controls.SetChildIndex(this.chbRegex, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.lblCase, 0);
            this.Controls.SetChildIndex(this.lblTip, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
