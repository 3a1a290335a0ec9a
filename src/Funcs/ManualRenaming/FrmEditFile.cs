using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Spirit.Funcs.ManualRenaming
{
    /// <summary>
    /// 手动修改一个文件的新名称。
    /// </summary>
    public class FrmEditFile : Form
    {
        private Label lblPath;
        private TextBox txtPath;
        private Label lblOriginal;
        private TextBox txtOriginal;
        private Label lblNewName;
        protected TextBox txtNewName;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// 新文件名。
        /// </summary>
        public string NewFileName
        {
            get { return txtNewName.Text; }
        }

        /// <summary>
        /// newFileName must not be null, because its length is taken for the selection.
        /// </summary>
        public FrmEditFile(string fileName, string filePath, string newFileName, string original)
        {
            InitializeComponent();
            // Enter confirms and Escape cancels. Both buttons already carry their dialog results.
            AcceptButton = btnOK;
            CancelButton = btnCancel;

            txtPath.Text = filePath;
            txtOriginal.Text = original;
            txtNewName.Text = newFileName;
            // Only the part before the extension is preselected. For "report.txt" the first 6
            // characters are selected, so typing keeps ".txt".
            txtNewName.Select(0, Path.GetFileNameWithoutExtension(newFileName).Length);
        }

        private void InitializeComponent()
        {
            this.lblPath = new Label();
            this.txtPath = new TextBox();
            this.lblOriginal = new Label();
            this.txtOriginal = new TextBox();
            this.lblNewName = new Label();
            this.txtNewName = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new Point(12, 17);
            this.lblPath.Name = "lblPath";
            this.lblPath.Text = "路径：";
            // 
            // txtPath
            // 
            this.txtPath.Location = new Point(72, 14);
            this.txtPath.Name = "txtPath";
            this.txtPath.ReadOnly = true;
            this.txtPath.Size = new Size(380, 21);
            this.txtPath.TabStop = false;
            // 
            // lblOriginal
            // 
            this.lblOriginal.AutoSize = true;
            this.lblOriginal.Location = new Point(12, 47);
            this.lblOriginal.Name = "lblOriginal";
            this.lblOriginal.Text = "原名称：";
            // 
            // txtOriginal
            // 
            this.txtOriginal.Location = new Point(72, 44);
            this.txtOriginal.Name = "txtOriginal";
            this.txtOriginal.ReadOnly = true;
            this.txtOriginal.Size = new Size(380, 21);
            this.txtOriginal.TabStop = false;
            // 
            // lblNewName
            // 
            this.lblNewName.AutoSize = true;
            this.lblNewName.Location = new Point(12, 77);
            this.lblNewName.Name = "lblNewName";
            this.lblNewName.Text = "新名称：";
            // 
            // txtNewName
            // 
            this.txtNewName.Location = new Point(72, 74);
            this.txtNewName.Name = "txtNewName";
            this.txtNewName.Size = new Size(380, 21);
            this.txtNewName.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(296, 110);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定(&O)";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(377, 110);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmEditFile
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(464, 145);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.lblOriginal);
            this.Controls.Add(this.txtOriginal);
            this.Controls.Add(this.lblNewName);
            this.Controls.Add(this.txtNewName);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEditFile";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "手动改名";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
