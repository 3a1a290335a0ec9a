using System.ComponentModel;
using System.Windows.Forms;

namespace Spirit.Tools.NamesImporting.FromExcel.Folders
{
	public partial class FrmCfg : Form
	{
		IContainer components;

		Button OKb;

		Label label2;

		Panel panel1;

		Label label9;

		Label label1;

		Button CancelB;

		TextBox TxTColumnIndex;

		Label label4;

		Button BrowseB;

		TextBox TxtFileName;

		Label label3;

		Label label5;

		void InitializeComponent()
		{
			OKb = new Button();
			label2 = new Label();
			panel1 = new Panel();
			label1 = new Label();
			label9 = new Label();
			CancelB = new Button();
			TxTColumnIndex = new TextBox();
			label4 = new Label();
			BrowseB = new Button();
			TxtFileName = new TextBox();
			label3 = new Label();
			label5 = new Label();
			panel1.SuspendLayout();
			SuspendLayout();
			OKb.Location = new System.Drawing.Point(402, 211);
			OKb.Name = "OKb";
			OKb.Size = new System.Drawing.Size(75, 23);
			OKb.TabIndex = 3;
			OKb.Text = "确定(&O)";
			OKb.UseVisualStyleBackColor = true;
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(37, 179);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(29, 12);
			label2.TabIndex = 8;
			label2.Text = "第几列(需要导入的名字在Excel表格中的第几列)";
			panel1.BackColor = System.Drawing.Color.White;
			panel1.Controls.Add(label5);
			panel1.Controls.Add(label1);
			panel1.Controls.Add(label9);
			panel1.Dock = DockStyle.Top;
			panel1.Location = new System.Drawing.Point(0, 0);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(570, 115);
			panel1.TabIndex = 10;
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(26, 15);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(65, 12);
			label1.TabIndex = 12;
			label1.Text = "名字导入器";
			label9.AutoSize = true;
			label9.Location = new System.Drawing.Point(51, 39);
			label9.Name = "label9";
			label9.Size = new System.Drawing.Size(299, 12);
			label9.TabIndex = 10;
			label9.Text = "该功能需要先将Excel打开并在需要导入名字所在的工作表上双击选中单元格";
			CancelB.Location = new System.Drawing.Point(483, 211);
			CancelB.Name = "CancelB";
			CancelB.Size = new System.Drawing.Size(75, 23);
			CancelB.TabIndex = 4;
			CancelB.Text = "取消(&C)";
			CancelB.UseVisualStyleBackColor = true;
			TxTColumnIndex.Location = new System.Drawing.Point(71, 175);
			TxTColumnIndex.Name = "TxTColumnIndex";
			TxTColumnIndex.Size = new System.Drawing.Size(100, 21);
			TxTColumnIndex.TabIndex = 2;
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(176, 179);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(101, 12);
			label4.TabIndex = 12;
			label4.Text = "列号必须为正整数";
			BrowseB.Location = new System.Drawing.Point(483, 137);
			BrowseB.Name = "BrowseB";
			BrowseB.Size = new System.Drawing.Size(75, 23);
			BrowseB.TabIndex = 1;
			BrowseB.Text = "浏览...";
			BrowseB.UseVisualStyleBackColor = true;
			TxtFileName.Location = new System.Drawing.Point(71, 138);
			TxtFileName.Name = "TxtFileName";
			TxtFileName.Size = new System.Drawing.Size(399, 21);
			TxtFileName.TabIndex = 0;
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(13, 142);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(53, 12);
			label3.TabIndex = 16;
			label3.Text = "文件路径";
			label5.AutoSize = true;
			label5.Location = new System.Drawing.Point(51, 64);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(179, 12);
			label5.TabIndex = 13;
			label5.Text = "注意：Excel文件打开工作表会自动关闭";
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(570, 246);
			Controls.Add(BrowseB);
			Controls.Add(TxtFileName);
			Controls.Add(label3);
			Controls.Add(label4);
			Controls.Add(TxTColumnIndex);
			Controls.Add(CancelB);
			Controls.Add(panel1);
			Controls.Add(label2);
			Controls.Add(OKb);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "paramCfg";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Excel名字导入器功能配置";
			Load += FrmCfg_Load;
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
