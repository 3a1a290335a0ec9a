/*
 * Modal dialog that edits the Pattern of the ConfigInfo passed in. The constructor loads the
 * current pattern into the text box and maps Enter and Escape to the OK and Cancel buttons. OK
 * trims the input and rejects an empty pattern with a warning. Only a non-empty pattern is written
 * back, and the dialog then closes with DialogResult.OK. The remaining labels and the picture are
 * static examples built in InitializeComponent.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Spirit.Funcs.RenameByFolderName;

public class FrmCfg : Form
{
    private ConfigInfo _configInfo;
    private IContainer components;
    private Label lb_pattern;
    private TextBox tb_pattern;
    private Button btn_OK;
    private Label lb_p1;
    private Label lb_p2;
    private Label lb_p4;
    private Label lb_p3;
    private Label lb_p5;
    private Label lb_p6;
    private Label lb_p0;
    private Label lb_n4;
    private Label lb_n3;
    private Label lb_n2;
    private Label lb_n1;
    private Label lb_n0;
    private PictureBox pictureBox1;
    private Button btn_Cancel;

    public ConfigInfo Config => _configInfo;

    public FrmCfg(ConfigInfo configInfo)
    {
        _configInfo = configInfo;

        // Must run before the fields are used, because tb_pattern and both buttons stay null until
        // InitializeComponent creates them.
        InitializeComponent();

        tb_pattern.Text = _configInfo.Pattern;

        this.AcceptButton = this.btn_OK;
        this.CancelButton = this.btn_Cancel;
    }

    private void btn_OK_Click(object sender, EventArgs e)
    {
        string pattern = tb_pattern.Text.Trim();
        if (pattern == "")
        {
            MessageBox.Show("正则表达式不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        _configInfo.Pattern = pattern;
        this.DialogResult = DialogResult.OK;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmCfg));
        this.lb_pattern = new System.Windows.Forms.Label();
        this.tb_pattern = new System.Windows.Forms.TextBox();
        this.btn_OK = new System.Windows.Forms.Button();
        this.lb_p1 = new System.Windows.Forms.Label();
        this.lb_p2 = new System.Windows.Forms.Label();
        this.lb_p4 = new System.Windows.Forms.Label();
        this.lb_p3 = new System.Windows.Forms.Label();
        this.lb_p5 = new System.Windows.Forms.Label();
        this.lb_p6 = new System.Windows.Forms.Label();
        this.lb_p0 = new System.Windows.Forms.Label();
        this.lb_n4 = new System.Windows.Forms.Label();
        this.lb_n3 = new System.Windows.Forms.Label();
        this.lb_n2 = new System.Windows.Forms.Label();
        this.lb_n1 = new System.Windows.Forms.Label();
        this.lb_n0 = new System.Windows.Forms.Label();
        this.pictureBox1 = new System.Windows.Forms.PictureBox();
        this.btn_Cancel = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        this.SuspendLayout();
        // 
        // lb_pattern
        // 
        this.lb_pattern.AutoSize = true;
        this.lb_pattern.Location = new System.Drawing.Point(20, 26);
        this.lb_pattern.Name = "lb_pattern";
        this.lb_pattern.Size = new System.Drawing.Size(89, 12);
        this.lb_pattern.TabIndex = 0;
        this.lb_pattern.Text = "正则表达式(&R)";
        // 
        // tb_pattern
        // 
        this.tb_pattern.Location = new System.Drawing.Point(17, 43);
        this.tb_pattern.Name = "tb_pattern";
        this.tb_pattern.Size = new System.Drawing.Size(619, 21);
        this.tb_pattern.TabIndex = 1;
        // 
        // btn_OK
        // 
        this.btn_OK.Location = new System.Drawing.Point(480, 362);
        this.btn_OK.Name = "btn_OK";
        this.btn_OK.Size = new System.Drawing.Size(75, 23);
        this.btn_OK.TabIndex = 2;
        this.btn_OK.Text = "确定(&O)";
        this.btn_OK.UseVisualStyleBackColor = true;
        this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
        // 
        // lb_p1
        // 
        this.lb_p1.AutoSize = true;
        this.lb_p1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.lb_p1.Location = new System.Drawing.Point(403, 88);
        this.lb_p1.Name = "lb_p1";
        this.lb_p1.Size = new System.Drawing.Size(191, 12);
        this.lb_p1.TabIndex = 3;
        this.lb_p1.Text = "匹配：2025-01-21 星期二 见文件夹";
        // 
        // lb_p2
        // 
        this.lb_p2.AutoSize = true;
        this.lb_p2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.lb_p2.Location = new System.Drawing.Point(403, 115);
        this.lb_p2.Name = "lb_p2";
        this.lb_p2.Size = new System.Drawing.Size(185, 12);
        this.lb_p2.TabIndex = 4;
        this.lb_p2.Text = "匹配：2025年级 数学 见文件夹";
        // 
        // lb_p4
        // 
        this.lb_p4.AutoSize = true;
        this.lb_p4.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.lb_p4.Location = new System.Drawing.Point(403, 169);
        this.lb_p4.Name = "lb_p4";
        this.lb_p4.Size = new System.Drawing.Size(161, 12);
        this.lb_p4.TabIndex = 6;
        this.lb_p4.Text = "匹配：2025-02 数学 见文件夹";
        // 
        // lb_p3
        // 
        this.lb_p3.AutoSize = true;
        this.lb_p3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.lb_p3.Location = new System.Drawing.Point(403, 142);
        this.lb_p3.Name = "lb_p3";
        this.lb_p3.Size = new System.Drawing.Size(125, 12);
        this.lb_p3.TabIndex = 5;
        this.lb_p3.Text = "匹配：2025-01年级 数学 见文件夹";
        // 
        // lb_p5
        // 
        this.lb_p5.AutoSize = true;
        this.lb_p5.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.lb_p5.Location = new System.Drawing.Point(403, 196);
        this.lb_p5.Name = "lb_p5";
        this.lb_p5.Size = new System.Drawing.Size(233, 12);
        this.lb_p5.TabIndex = 7;
        this.lb_p5.Text = "匹配：2024.05.20 数学1-21-25 见文件夹";
        // 
        // lb_p6
        // 
        this.lb_p6.AutoSize = true;
        this.lb_p6.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.lb_p6.Location = new System.Drawing.Point(403, 223);
        this.lb_p6.Name = "lb_p6";
        this.lb_p6.Size = new System.Drawing.Size(233, 12);
        this.lb_p6.TabIndex = 8;
        this.lb_p6.Text = "";
        // 
        // lb_p0
        // 
        this.lb_p0.AutoSize = true;
        this.lb_p0.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.lb_p0.Location = new System.Drawing.Point(362, 88);
        this.lb_p0.Name = "lb_p0";
        this.lb_p0.Size = new System.Drawing.Size(35, 12);
        this.lb_p0.TabIndex = 9;
        this.lb_p0.Text = "示例:";
        // 
        // lb_n4
        // 
        this.lb_n4.AutoSize = true;
        this.lb_n4.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.lb_n4.Location = new System.Drawing.Point(356, 115);
        this.lb_n4.Name = "lb_n4";
        this.lb_n4.Size = new System.Drawing.Size(41, 12);
        this.lb_n4.TabIndex = 10;
        this.lb_n4.Text = "序号：";
        // 
        // lb_n3
        // 
        this.lb_n3.AutoSize = true;
        this.lb_n3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.lb_n3.Location = new System.Drawing.Point(362, 142);
        this.lb_n3.Name = "lb_n3";
        this.lb_n3.Size = new System.Drawing.Size(35, 12);
        this.lb_n3.TabIndex = 11;
        this.lb_n3.Text = "原件:";
        // 
        // lb_n2
        // 
        this.lb_n2.AutoSize = true;
        this.lb_n2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.lb_n2.Location = new System.Drawing.Point(368, 169);
        this.lb_n2.Name = "lb_n2";
        this.lb_n2.Size = new System.Drawing.Size(29, 12);
        this.lb_n2.TabIndex = 12;
        this.lb_n2.Text = "领取";
        // 
        // lb_n1
        // 
        this.lb_n1.AutoSize = true;
        this.lb_n1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.lb_n1.Location = new System.Drawing.Point(368, 196);
        this.lb_n1.Name = "lb_n1";
        this.lb_n1.Size = new System.Drawing.Size(29, 12);
        this.lb_n1.TabIndex = 13;
        this.lb_n1.Text = "转让";
        // 
        // lb_n0
        // 
        this.lb_n0.AutoSize = true;
        this.lb_n0.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.lb_n0.Location = new System.Drawing.Point(368, 223);
        this.lb_n0.Name = "lb_n0";
        this.lb_n0.Size = new System.Drawing.Size(29, 12);
        this.lb_n0.TabIndex = 14;
        this.lb_n0.Text = "抽背";
        // 
        // pictureBox1
        // 
        this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
        this.pictureBox1.Location = new System.Drawing.Point(17, 88);
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.Size = new System.Drawing.Size(327, 264);
        this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.pictureBox1.TabIndex = 15;
        this.pictureBox1.TabStop = false;
        // 
        // btn_Cancel
        // 
        this.btn_Cancel.Location = new System.Drawing.Point(561, 362);
        this.btn_Cancel.Name = "btn_Cancel";
        this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
        this.btn_Cancel.TabIndex = 16;
        this.btn_Cancel.Text = "取消(&C)";
        this.btn_Cancel.UseVisualStyleBackColor = true;
        // 
        // FrmCfg
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(661, 397);
        this.Controls.Add(this.btn_Cancel);
        this.Controls.Add(this.pictureBox1);
        this.Controls.Add(this.lb_n0);
        this.Controls.Add(this.lb_n1);
        this.Controls.Add(this.lb_n2);
        this.Controls.Add(this.lb_n3);
        this.Controls.Add(this.lb_n4);
        this.Controls.Add(this.lb_p0);
        this.Controls.Add(this.lb_p6);
        this.Controls.Add(this.lb_p5);
        this.Controls.Add(this.lb_p4);
        this.Controls.Add(this.lb_p3);
        this.Controls.Add(this.lb_p2);
        this.Controls.Add(this.lb_p1);
        this.Controls.Add(this.btn_OK);
        this.Controls.Add(this.tb_pattern);
        this.Controls.Add(this.lb_pattern);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FrmCfg";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "替换文件名为文件夹名的子串【F11】";
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}
