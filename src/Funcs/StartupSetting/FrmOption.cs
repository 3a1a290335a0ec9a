using System.Windows.Forms;

namespace Spirit.Funcs.StartupSetting
{
    /// <summary>
    /// 选择界面（启动设置为“显示选择界面”时由 Main 显示）：文件改名界面返回 Yes，文件夹改名界面返回 No
    /// </summary>
    public class FrmOption : Form
    {
        /// <summary>
        /// Closes with Yes from btnFiles, which Enter also presses, or with No from btnFolders.
        /// </summary>
        public FrmOption()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.btnFiles = new Button();
            this.btnFolders = new Button();
            this.SuspendLayout();
            // 
            // btnFiles
            // 
            this.btnFiles.DialogResult = DialogResult.Yes;
            this.btnFiles.Location = new System.Drawing.Point(30, 30);
            this.btnFiles.Name = "btnFiles";
            this.btnFiles.Size = new System.Drawing.Size(210, 40);
            this.btnFiles.Text = StringTable.Get(19216);
            // 
            // btnFolders
            // 
            this.btnFolders.DialogResult = DialogResult.No;
            this.btnFolders.Location = new System.Drawing.Point(260, 30);
            this.btnFolders.Name = "btnFolders";
            this.btnFolders.Size = new System.Drawing.Size(210, 40);
            this.btnFolders.Text = StringTable.Get(19282);
            // 
            // FrmOption
            // 
            this.AcceptButton = this.btnFiles;
            this.ClientSize = new System.Drawing.Size(500, 100);
            this.Controls.Add(this.btnFiles);
            this.Controls.Add(this.btnFolders);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOption";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "文件名精灵";
            this.ResumeLayout(false);
        }

        private Button btnFiles;
        private Button btnFolders;
    }
}
