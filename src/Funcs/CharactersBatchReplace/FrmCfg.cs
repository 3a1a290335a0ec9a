/*
 * Defines the rule list and the dialog that edits it. FrmCfg shows the given ConfigInfo's lines in
 * a multiline box, one rule per line; on OK it requires non-empty text, runs PatternVerify.Check,
 * and only then replaces its config with a new instance built from the box. Callers should read
 * Config after an OK result; after cancel it still returns the object passed in, unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Spirit.Funcs.CharactersBatchReplace
{
    /// <summary>
    /// 配置信息
    /// </summary>
    public class ConfigInfo
    {
        public System.Collections.Generic.List<string> Lines { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ConfigInfo()
        {
            // The list is created here so a new ConfigInfo never has null Lines.
            this.Lines = new System.Collections.Generic.List<string>();
        }

    }

    public class FrmCfg : Form
    {
        private ConfigInfo mConfig;
        /// <summary>
        /// After OK this is a new object, not the one given to the constructor.
        /// </summary>
        public  ConfigInfo Config
        {
            get{return mConfig;}
        }
        
        public FrmCfg(ConfigInfo configInfo)
        {
            this.mConfig = configInfo;
            InitializeComponent();
            
            TXTPatterns.Lines = mConfig.Lines.ToArray();
            
            // Lets the Esc key trigger the cancel button.
            this.CancelButton = btnCancel;
            
        }

        #region 界面事件

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // 保存，需要做有效性验证
            if (string.IsNullOrEmpty(TXTPatterns.Text))
            {
                MessageBox.Show("菜单列表项不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                TXTPatterns.Focus();
                TXTPatterns.SelectAll();
                return;
            }

            string msg = string.Empty;
            // Check reports problems by filling msg; an empty msg means every line was accepted.
            PatternVerify.Check(TXTPatterns.Lines, ref msg);
            if (!string.IsNullOrEmpty(msg))
            {
                MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            
            // A new instance is built so the caller's original object is left untouched.
            mConfig = new ConfigInfo();
            mConfig.Lines.AddRange(TXTPatterns.Lines);
            
            // Setting DialogResult closes the modal dialog with OK.
            this.DialogResult = DialogResult.OK;
        }

        private void frmCfg_Load(object sender, EventArgs e)
        {

        }

        #endregion

        #region 窗体设计器生成的代码

        private IContainer components = null;
        private Button btnCancel;
        private Button btnOk;
        private TextBox TXTPatterns;
        private Label label2;
        private Label label3;
        private Label label1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// MaxLength 0 removes the text length limit, and word wrap is off with both scroll bars so
        /// each rule stays on a single visual line.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new Button();
            this.btnOk = new Button();
            this.TXTPatterns = new TextBox();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(509, 466);
            this.btnCancel.Margin = new Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 28);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(426, 466);
            this.btnOk.Margin = new Padding(4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 28);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // TXTPatterns
            // 
            this.TXTPatterns.BorderStyle = BorderStyle.FixedSingle;
            this.TXTPatterns.Location = new Point(20, 116);
            this.TXTPatterns.MaxLength = 0;
            this.TXTPatterns.Multiline = true;
            this.TXTPatterns.Name = "TXTPatterns";
            this.TXTPatterns.ScrollBars = ScrollBars.Both;
            this.TXTPatterns.Size = new Size(556, 338);
            this.TXTPatterns.TabIndex = 43;
            this.TXTPatterns.WordWrap = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("宋体", 9F);
            this.label2.ForeColor = Color.Gray;
            this.label2.Location = new Point(20, 72);
            this.label2.Name = "label2";
            this.label2.Size = new Size(203, 12);
            this.label2.TabIndex = 47;
            this.label2.Text = "删除：要删除的字符";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("宋体", 9F);
            this.label3.ForeColor = Color.Gray;
            this.label3.Location = new Point(20, 94);
            this.label3.Name = "label3";
            this.label3.Size = new Size(287, 12);
            this.label3.TabIndex = 46;
            this.label3.Text = "替换：要查找的字符★替换为的字符";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 9F);
            this.label1.ForeColor = Color.Gray;
            this.label1.Location = new Point(20, 50);
            this.label1.Name = "label1";
            this.label1.Size = new Size(347, 12);
            this.label1.TabIndex = 45;
            this.label1.Text = "每行一条规则，按顺序对每个名称执行（区分大小写）：";
            // 
            // FrmCfg
            // 
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(601, 506);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TXTPatterns);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Font = new Font("宋体", 10F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCfg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "配置";
            this.Load += new EventHandler(this.frmCfg_Load);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.TXTPatterns, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
