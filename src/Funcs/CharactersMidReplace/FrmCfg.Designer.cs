namespace Spirit.Funcs.CharactersMidReplace
{
    partial class FrmCfg
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label12 = new System.Windows.Forms.Label();
            this.txtMiddleStart = new System.Windows.Forms.TextBox();
            this.txtMiddleEnd = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl = new System.Windows.Forms.Label();
            this.txtNewMid = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.llMiddleStart = new System.Windows.Forms.Label();
            this.llMiddleEnd = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(54, 74);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(63, 14);
            this.label12.TabIndex = 0;
            this.label12.Text = "中间开始：";
            // 
            // txtMiddleStart
            // 
            this.txtMiddleStart.Location = new System.Drawing.Point(119, 69);
            this.txtMiddleStart.Name = "txtMiddleStart";
            this.txtMiddleStart.Size = new System.Drawing.Size(459, 23);
            this.txtMiddleStart.TabIndex = 1;
            // 
            // txtMiddleEnd
            // 
            this.txtMiddleEnd.Location = new System.Drawing.Point(119, 114);
            this.txtMiddleEnd.Name = "txtMiddleEnd";
            this.txtMiddleEnd.Size = new System.Drawing.Size(459, 23);
            this.txtMiddleEnd.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(54, 117);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "中间结束：";
            // 
            // lbl
            // 
            this.lbl.AutoSize = true;
            this.lbl.Location = new System.Drawing.Point(54, 163);
            this.lbl.Name = "lbl";
            this.lbl.Size = new System.Drawing.Size(63, 14);
            this.lbl.TabIndex = 6;
            this.lbl.Text = "替换模式：";
            // 
            // txtNewMid
            // 
            this.txtNewMid.Location = new System.Drawing.Point(119, 158);
            this.txtNewMid.Name = "txtNewMid";
            this.txtNewMid.Size = new System.Drawing.Size(459, 23);
            this.txtNewMid.TabIndex = 7;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(464, 297);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(87, 25);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "确  定";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(558, 297);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 25);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取  消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // llMiddleStart
            // 
            this.llMiddleStart.AutoSize = true;
            this.llMiddleStart.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.llMiddleStart.ForeColor = System.Drawing.Color.DimGray;
            this.llMiddleStart.Location = new System.Drawing.Point(119, 187);
            this.llMiddleStart.Name = "llMiddleStart";
            this.llMiddleStart.Size = new System.Drawing.Size(272, 17);
            this.llMiddleStart.TabIndex = 10;
            this.llMiddleStart.Text = "下面输入的“中间开始”和“中间结束”要与该列表一致";
            // 
            // llMiddleEnd
            // 
            this.llMiddleEnd.AutoSize = true;
            this.llMiddleEnd.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.llMiddleEnd.ForeColor = System.Drawing.Color.DimGray;
            this.llMiddleEnd.Location = new System.Drawing.Point(119, 216);
            this.llMiddleEnd.Name = "llMiddleEnd";
            this.llMiddleEnd.Size = new System.Drawing.Size(324, 17);
            this.llMiddleEnd.TabIndex = 11;
            this.llMiddleEnd.Text = "（有时需要的） 命令列表(点击，双击使用)：";
            // 
            // FrmMidCfg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(657, 334);
            this.Controls.Add(this.llMiddleEnd);
            this.Controls.Add(this.llMiddleStart);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtNewMid);
            this.Controls.Add(this.lbl);
            this.Controls.Add(this.txtMiddleEnd);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtMiddleStart);
            this.Controls.Add(this.label12);
            this.Font = new System.Drawing.Font("宋体", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMidCfg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "中间替换参数设置";
            this.Controls.SetChildIndex(this.label12, 0);
            this.Controls.SetChildIndex(this.txtMiddleStart, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txtMiddleEnd, 0);
            this.Controls.SetChildIndex(this.lbl, 0);
            this.Controls.SetChildIndex(this.txtNewMid, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.llMiddleStart, 0);
            this.Controls.SetChildIndex(this.llMiddleEnd, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtMiddleStart;
        private System.Windows.Forms.TextBox txtMiddleEnd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl;
        private System.Windows.Forms.TextBox txtNewMid;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label llMiddleStart;
        private System.Windows.Forms.Label llMiddleEnd;
    }
}
