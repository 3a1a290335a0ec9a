using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Spirit.Funcs.Number
{
    partial class FrmCfg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private Button btnCancel;
        private Button btnOK;
        private GroupBox gbox1;
        public RadioButton rbtnCustom;
        public RadioButton rbtnNewNameAndNum;
        public RadioButton rbtnNumAndNewName;
        public RadioButton rbtnNumAndOldName;
        public RadioButton rbtnOldNameAndNum;
        public TextBox txtCustom;
        public TextBox txtNewNamePrefix;
        public TextBox txtNewNameSuffix;
        private GroupBox GroupBox1;
        private Label Label1;
        private Label Label2;
        private Label Label4;
        public TextBox txtAddition;
        public TextBox txtBits;
        public TextBox txtIncrement;
        public TextBox txtStart;
        private Label Label3;
        private Label Label5;
        private Label Label6;
        private Label Label7;
        private Label Label8;
        private Label Label9;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            btnCancel = new Button();
            btnCancel.Click += new EventHandler(btnCancel_Click);
            btnOK = new Button();
            btnOK.Click += new EventHandler(btnOK_Click);
            GroupBox1 = new GroupBox();
            txtBits = new TextBox();
            txtAddition = new TextBox();
            Label4 = new Label();
            txtIncrement = new TextBox();
            txtStart = new TextBox();
            Label3 = new Label();
            Label1 = new Label();
            Label2 = new Label();
            gbox1 = new GroupBox();
            Label7 = new Label();
            txtCustom = new TextBox();
            rbtnCustom = new RadioButton();
            Label5 = new Label();
            txtNewNameSuffix = new TextBox();
            Label6 = new Label();
            Label9 = new Label();
            Label8 = new Label();
            txtNewNamePrefix = new TextBox();
            rbtnNumAndNewName = new RadioButton();
            rbtnOldNameAndNum = new RadioButton();
            rbtnNumAndOldName = new RadioButton();
            rbtnNewNameAndNum = new RadioButton();
            GroupBox1.SuspendLayout();
            gbox1.SuspendLayout();
            SuspendLayout();
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(524, 428);
            btnCancel.Margin = new Padding(4);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 28);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "取消";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            btnOK.Location = new Point(441, 427);
            btnOK.Margin = new Padding(4);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 28);
            btnOK.TabIndex = 0;
            btnOK.Text = "确定(&O)";
            btnOK.UseVisualStyleBackColor = true;
            // 
            // GroupBox1
            // 
            GroupBox1.Controls.Add(txtBits);
            GroupBox1.Controls.Add(txtAddition);
            GroupBox1.Controls.Add(Label4);
            GroupBox1.Controls.Add(txtIncrement);
            GroupBox1.Controls.Add(txtStart);
            GroupBox1.Controls.Add(Label3);
            GroupBox1.Controls.Add(Label1);
            GroupBox1.Controls.Add(Label2);
            GroupBox1.Location = new Point(35, 323);
            GroupBox1.Margin = new Padding(3, 10, 3, 2);
            GroupBox1.Name = "GroupBox1";
            GroupBox1.Padding = new Padding(3, 2, 3, 2);
            GroupBox1.Size = new Size(564, 98);
            GroupBox1.TabIndex = 19;
            GroupBox1.TabStop = false;
            GroupBox1.Text = "规则";
            // 
            // txtBits
            // 
            txtBits.Location = new Point(338, 31);
            txtBits.Margin = new Padding(3, 2, 3, 2);
            txtBits.Name = "txtBits";
            txtBits.Size = new Size(124, 23);
            txtBits.TabIndex = 2;
            // 
            // txtAddition
            // 
            txtAddition.Location = new Point(338, 61);
            txtAddition.Margin = new Padding(3, 2, 3, 2);
            txtAddition.Name = "txtAddition";
            txtAddition.Size = new Size(124, 23);
            txtAddition.TabIndex = 3;
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.Location = new Point(272, 65);
            Label4.Name = "Label4";
            Label4.Size = new Size(63, 14);
            Label4.TabIndex = 12;
            Label4.Text = "补足字符:";
            // 
            // txtIncrement
            // 
            txtIncrement.Location = new Point(99, 61);
            txtIncrement.Margin = new Padding(3, 2, 3, 2);
            txtIncrement.Name = "txtIncrement";
            txtIncrement.Size = new Size(124, 23);
            txtIncrement.TabIndex = 1;
            // 
            // txtStart
            // 
            txtStart.Location = new Point(99, 31);
            txtStart.Margin = new Padding(3, 2, 3, 2);
            txtStart.Name = "txtStart";
            txtStart.Size = new Size(124, 23);
            txtStart.TabIndex = 0;
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Location = new Point(272, 35);
            Label3.Name = "Label3";
            Label3.Size = new Size(63, 14);
            Label3.TabIndex = 2;
            Label3.Text = "补足位数:";
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new Point(33, 64);
            Label1.Name = "Label1";
            Label1.Size = new Size(63, 14);
            Label1.TabIndex = 1;
            Label1.Text = "增加数量:";
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Location = new Point(33, 34);
            Label2.Name = "Label2";
            Label2.Size = new Size(63, 14);
            Label2.TabIndex = 0;
            Label2.Text = "起始数值:";
            // 
            // gbox1
            // 
            gbox1.Controls.Add(Label7);
            gbox1.Controls.Add(txtCustom);
            gbox1.Controls.Add(rbtnCustom);
            gbox1.Controls.Add(Label5);
            gbox1.Controls.Add(txtNewNameSuffix);
            gbox1.Controls.Add(Label6);
            gbox1.Controls.Add(Label9);
            gbox1.Controls.Add(Label8);
            gbox1.Controls.Add(txtNewNamePrefix);
            gbox1.Controls.Add(rbtnNumAndNewName);
            gbox1.Controls.Add(rbtnOldNameAndNum);
            gbox1.Controls.Add(rbtnNumAndOldName);
            gbox1.Controls.Add(rbtnNewNameAndNum);
            gbox1.Location = new Point(35, 42);
            gbox1.Margin = new Padding(4, 3, 4, 3);
            gbox1.Name = "gbox1";
            gbox1.Padding = new Padding(4, 3, 4, 3);
            gbox1.Size = new Size(564, 268);
            gbox1.TabIndex = 13;
            gbox1.TabStop = false;
            gbox1.Text = "命名规则";
            // 
            // Label7
            // 
            Label7.AutoSize = true;
            Label7.ForeColor = Color.Gray;
            Label7.Location = new Point(96, 240);
            Label7.Name = "Label7";
            Label7.Size = new Size(252, 14);
            Label7.TabIndex = 12;
            Label7.Text = "用将要替换的编号替换其中的 {0}为字符串中的编号。";
            // 
            // txtCustom
            // 
            txtCustom.Location = new Point(97, 209);
            txtCustom.Margin = new Padding(3, 2, 3, 2);
            txtCustom.Name = "txtCustom";
            txtCustom.Size = new Size(299, 23);
            txtCustom.TabIndex = 7;
            txtCustom.Text = " {0}";
            // 
            // rbtnCustom
            // 
            rbtnCustom.AutoSize = true;
            rbtnCustom.Location = new Point(27, 211);
            rbtnCustom.Margin = new Padding(3, 2, 3, 2);
            rbtnCustom.Name = "rbtnCustom";
            rbtnCustom.Size = new Size(67, 18);
            rbtnCustom.TabIndex = 6;
            rbtnCustom.TabStop = true;
            rbtnCustom.Text = "自定义:";
            rbtnCustom.UseVisualStyleBackColor = true;
            rbtnCustom.CheckedChanged += new EventHandler(rbtnStyle_CheckedChanged);
            // 
            // Label5
            // 
            Label5.AutoSize = true;
            Label5.Location = new Point(97, 174);
            Label5.Name = "Label5";
            Label5.Size = new Size(98, 14);
            Label5.TabIndex = 9;
            Label5.Text = "例如：替换前： {0}";
            // 
            // txtNewNameSuffix
            // 
            txtNewNameSuffix.Location = new Point(149, 85);
            txtNewNameSuffix.Margin = new Padding(3, 2, 3, 2);
            txtNewNameSuffix.Name = "txtNewNameSuffix";
            txtNewNameSuffix.Size = new Size(247, 23);
            txtNewNameSuffix.TabIndex = 3;
            // 
            // Label6
            // 
            Label6.AutoSize = true;
            Label6.Location = new Point(97, 89);
            Label6.Name = "Label6";
            Label6.Size = new Size(56, 14);
            Label6.TabIndex = 7;
            Label6.Text = "文件名+";
            // 
            // Label9
            // 
            Label9.AutoSize = true;
            Label9.Location = new Point(96, 132);
            Label9.Name = "Label9";
            Label9.Size = new Size(98, 14);
            Label9.TabIndex = 6;
            Label9.Text = "例如：压根儿.mp3";
            // 
            // Label8
            // 
            Label8.AutoSize = true;
            Label8.Location = new Point(347, 41);
            Label8.Name = "Label8";
            Label8.Size = new Size(49, 14);
            Label8.TabIndex = 5;
            Label8.Text = "+文件名";
            // 
            // txtNewNamePrefix
            // 
            txtNewNamePrefix.Location = new Point(97, 37);
            txtNewNamePrefix.Margin = new Padding(3, 2, 3, 2);
            txtNewNamePrefix.Name = "txtNewNamePrefix";
            txtNewNamePrefix.Size = new Size(247, 23);
            txtNewNamePrefix.TabIndex = 1;
            // 
            // rbtnNumAndNewName
            // 
            rbtnNumAndNewName.AutoSize = true;
            rbtnNumAndNewName.Location = new Point(27, 87);
            rbtnNumAndNewName.Margin = new Padding(3, 2, 3, 2);
            rbtnNumAndNewName.Name = "rbtnNumAndNewName";
            rbtnNumAndNewName.Size = new Size(67, 18);
            rbtnNumAndNewName.TabIndex = 2;
            rbtnNumAndNewName.TabStop = true;
            rbtnNumAndNewName.Text = "编号+";
            rbtnNumAndNewName.UseVisualStyleBackColor = true;
            rbtnNumAndNewName.CheckedChanged += new EventHandler(rbtnStyle_CheckedChanged);
            // 
            // rbtnOldNameAndNum
            // 
            rbtnOldNameAndNum.AutoSize = true;
            rbtnOldNameAndNum.Location = new Point(27, 130);
            rbtnOldNameAndNum.Margin = new Padding(3, 2, 3, 2);
            rbtnOldNameAndNum.Name = "rbtnOldNameAndNum";
            rbtnOldNameAndNum.Size = new Size(67, 18);
            rbtnOldNameAndNum.TabIndex = 4;
            rbtnOldNameAndNum.TabStop = true;
            rbtnOldNameAndNum.Text = "原名+";
            rbtnOldNameAndNum.UseVisualStyleBackColor = true;
            rbtnOldNameAndNum.CheckedChanged += new EventHandler(rbtnStyle_CheckedChanged);
            // 
            // rbtnNumAndOldName
            // 
            rbtnNumAndOldName.AutoSize = true;
            rbtnNumAndOldName.Location = new Point(27, 171);
            rbtnNumAndOldName.Margin = new Padding(3, 2, 3, 2);
            rbtnNumAndOldName.Name = "rbtnNumAndOldName";
            rbtnNumAndOldName.Size = new Size(67, 18);
            rbtnNumAndOldName.TabIndex = 5;
            rbtnNumAndOldName.TabStop = true;
            rbtnNumAndOldName.Text = "编号+";
            rbtnNumAndOldName.UseVisualStyleBackColor = true;
            rbtnNumAndOldName.CheckedChanged += new EventHandler(rbtnStyle_CheckedChanged);
            // 
            // rbtnNewNameAndNum
            // 
            rbtnNewNameAndNum.AutoSize = true;
            rbtnNewNameAndNum.Location = new Point(27, 39);
            rbtnNewNameAndNum.Margin = new Padding(3, 2, 3, 2);
            rbtnNewNameAndNum.Name = "rbtnNewNameAndNum";
            rbtnNewNameAndNum.Size = new Size(67, 18);
            rbtnNewNameAndNum.TabIndex = 0;
            rbtnNewNameAndNum.TabStop = true;
            rbtnNewNameAndNum.Text = "文件名+";
            rbtnNewNameAndNum.UseVisualStyleBackColor = true;
            rbtnNewNameAndNum.CheckedChanged += new EventHandler(rbtnStyle_CheckedChanged);
            // 
            // FrmCfg
            // 
            AutoScaleDimensions = new SizeF(7.0f, 13.0f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(643, 466);
            Controls.Add(GroupBox1);
            Controls.Add(gbox1);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Font = new Font("SimSun", 10.0f);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Margin = new Padding(4, 3, 4, 3);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmCfg";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "文件编号设置";
            Load += new EventHandler(FrmCfg_Load);
            Controls.SetChildIndex(btnOK, 0);
            Controls.SetChildIndex(btnCancel, 0);
            Controls.SetChildIndex(gbox1, 0);
            Controls.SetChildIndex(GroupBox1, 0);
            GroupBox1.ResumeLayout(false);
            GroupBox1.PerformLayout();
            gbox1.ResumeLayout(false);
            gbox1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
