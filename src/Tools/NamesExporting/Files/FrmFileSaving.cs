using System;
using System.Drawing;
using System.Windows.Forms;

namespace Spirit.Tools.NamesExporting.Files
{
    /// <summary>
    /// 选择导出的文件类型：文本文件或 Excel 文件
    /// </summary>
    public class FrmFileSaving : Form
    {
        private RadioButton rdoText;
        private RadioButton rdoExcel;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// 是否导出为 Excel 文件
        /// </summary>
        public bool IsExcel
        {
            // The text file option starts checked, so the dialog reports false unless the Excel
            // option is chosen.
            get { return rdoExcel.Checked; }
        }

        public FrmFileSaving()
        {
            InitializeComponent();

            // Enter and Esc act as OK and Cancel. Cancel already carries DialogResult.Cancel, so
            // it closes the dialog without a handler.
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog and returns OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.rdoText = new RadioButton();
            this.rdoExcel = new RadioButton();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // rdoText
            // 
            this.rdoText.AutoSize = true;
            this.rdoText.Checked = true;
            this.rdoText.Location = new Point(30, 24);
            this.rdoText.Name = "rdoText";
            this.rdoText.Size = new Size(137, 16);
            this.rdoText.TabIndex = 0;
            this.rdoText.TabStop = true;
            this.rdoText.Text = "文本文件(*.txt)(&T)";
            this.rdoText.UseVisualStyleBackColor = true;
            // 
            // rdoExcel
            // 
            this.rdoExcel.AutoSize = true;
            this.rdoExcel.Location = new Point(30, 52);
            this.rdoExcel.Name = "rdoExcel";
            this.rdoExcel.Size = new Size(149, 16);
            this.rdoExcel.TabIndex = 1;
            this.rdoExcel.Text = "Excel文件(*.xls)(&E)";
            this.rdoExcel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(104, 90);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定(&O)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(185, 90);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmFileSaving
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(280, 128);
            this.Controls.Add(this.rdoText);
            this.Controls.Add(this.rdoExcel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFileSaving";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "导出名称";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
