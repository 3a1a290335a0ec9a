/*
 * Displays the first-use tip with a do-not-show-again checkbox. Callers should read
 * DontShowItAgainNextTime only after an OK result.
 */
using System;
using System.Windows.Forms;

namespace Spirit.Funcs.FirstUsingTip
{
    /// <summary>
    /// 首次使用提示窗口
    /// </summary>
    public class FrmMain : Form
    {
        public bool DontShowItAgainNextTime { get; set; }

        public FrmMain()
        {
            InitializeComponent();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // The checkbox state is copied only on this path, so closing through the title bar
            // leaves the property false.
            DontShowItAgainNextTime = checkBoxDontShow.Checked;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.checkBoxDontShow = new CheckBox();
            this.buttonOk = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(24, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(350, 130);
            this.label1.Text = "欢迎使用文件名精灵！\r\n\r\n1. 点击工具栏的“添加文件”或把文件拖进列表；\r\n2. 选择需要的改名功能，列表中预览新名称；\r\n3. 确认无误后点击“执行修改”完成重命名。\r\n\r\n工具栏与右键菜单中还有更多功能。";
            // 
            // checkBoxDontShow
            // 
            this.checkBoxDontShow.AutoSize = true;
            this.checkBoxDontShow.Location = new System.Drawing.Point(24, 170);
            this.checkBoxDontShow.Name = "checkBoxDontShow";
            this.checkBoxDontShow.Text = "下次不再显示";
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(296, 166);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.Text = "确定";
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            // 
            // FrmMain
            // 
            this.AcceptButton = this.buttonOk;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(393, 209);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkBoxDontShow);
            this.Controls.Add(this.buttonOk);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMain";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "使用提示";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label1;
        private CheckBox checkBoxDontShow;
        private Button buttonOk;
    }
}
