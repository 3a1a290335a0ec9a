using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Spirit.Tools.NamesImporting.FromExcel.Folders
{
	public partial class FrmRun : Form
	{
		IContainer components;

		ProgressBar progressBar1;

		void InitializeComponent()
		{
			progressBar1 = new ProgressBar();
			SuspendLayout();
			progressBar1.Location = new Point(28, 36);
			progressBar1.Name = "progressBar1";
			progressBar1.Size = new System.Drawing.Size(382, 23);
			progressBar1.TabIndex = 0;
			AutoScaleDimensions = new System.Drawing.SizeF(7f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(442, 105);
			Controls.Add(progressBar1);
			Font = new System.Drawing.Font("宋体", 10f);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FrmRun";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "";
			Load += FrmRun_Load;
			ResumeLayout(false);
		}
	}
}
