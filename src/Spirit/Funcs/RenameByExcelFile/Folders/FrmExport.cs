/*
 * Dialog that exports the host's rows to an Excel file for editing. On load it wires the buttons
 * and sets the "with path" checkbox from the stored ExportConfigInfo. Save stores the checkbox,
 * asks for a target file, and has CreateReport build a two-column table that ExcelExport writes.
 * The controls stay disabled during the write and are re-enabled in finally, whether it succeeds
 * or fails.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Spirit.Utils.Common;

namespace Spirit.Funcs.RenameByExcelFile.Folders
{
    public class FrmExport : Form
    {
        DataTable _dataTable;

        IContainer components;
        Button btnSave;
        Button btnCancel;
        GroupBox groupBox1;
        CheckBox checkBoxWithPath;

        public FrmExport(DataTable dataTable)
        {
            _dataTable = dataTable;
            InitializeComponent();
            Load += FrmExport_Load;
        }

        void FrmExport_Load(object sender, EventArgs e)
        {
            AcceptButton = btnSave;
            CancelButton = btnCancel;
            btnSave.Click += BtnSave_Click;
            btnCancel.Click += BtnCancel_Click;

            InitializeLanguage();
            // Get receives a new ExportConfigInfo, whose WithPath is true, and the checkbox takes
            // the WithPath value it returns.
            checkBoxWithPath.Checked = CfgsHelper.Get(new ExportConfigInfo()).WithPath;
        }

        void InitializeLanguage()
        {
        }

        bool IsValueOk()
        {
            return true;
        }

        //导出
        static void CreateReport(string filePath, DataTable dataTable, bool withPath)
        {
            // Every source row needs a string in "ColumnPathFile". For C:\a\b.txt the new-name
            // column is "b.txt", and the path column is "C:\a\b.txt", or "b.txt" when withPath is
            // false. The table has no name, so the sheet becomes "Sheet1".
            DataTable dt = new DataTable();

            DataColumn dcTitle = new DataColumn("新文件名");
            dt.Columns.Add(dcTitle);

            DataColumn dcContent = new DataColumn("文件完整路径");
            dt.Columns.Add(dcContent);

            foreach (DataRow r in dataTable.Rows)
            {
                DataRow dr = dt.NewRow();

                string oldFullPath = (string) r["ColumnPathFile"];
                if (withPath)
                {
                    dr["文件完整路径"] = oldFullPath;
                }
                else
                {
                    dr["文件完整路径"] = Path.GetFileName(oldFullPath);
                }

                dr["新文件名"] = Path.GetFileName(oldFullPath);
                dt.Rows.Add(dr);
            }

            ExcelExport.CreateExcel(dt, filePath);
        }

        void BtnSave_Click(object sender, EventArgs e)
        {
            if (!IsValueOk())
            {
                return;
            }
            // The setting is saved before the file dialog opens, so it is kept even if the user
            // cancels that dialog.
            CfgsHelper.Save(new ExportConfigInfo { WithPath = checkBoxWithPath.Checked });

            SaveFileDialog saveFileDialog = new SaveFileDialog
                {
                    Title = ExportStrings.LabelSave,
                    Filter = @"Excel|*.xlsx"
                };

            // A name typed without an extension gets .xlsx, which ExcelExport writes as an XLSX
            // workbook.
            saveFileDialog.DefaultExt = @".xlsx";

            if (saveFileDialog.ShowDialog() != DialogResult.OK) return;
            try
            {
                // Only top-level controls are listed here; the checkbox is disabled through its
                // group box.
                foreach (Control control in Controls)
                {
                    control.Enabled = false;
                }

                Cursor = Cursors.WaitCursor;
                CreateReport(saveFileDialog.FileName, _dataTable, checkBoxWithPath.Checked);
                // ReSharper disable LocalizableElement
                    MessageBox.Show(@"
已成功导出到指定的文件中！
现在您可以打开文件来修改数据了。",
                        "提示",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                // ReSharper restore LocalizableElement

                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // On failure the message is shown and the dialog stays open, so the user can try
                // again.
                MessageBox.Show(
                    ex.Message, "提示",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
            }
            finally
            {
                foreach (Control control in Controls)
                {
                    control.Enabled = true;
                }

                Cursor = Cursors.Default;
            }
        }

        void BtnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            btnSave = new Button();
            btnCancel = new Button();
            groupBox1 = new GroupBox();
            checkBoxWithPath = new CheckBox();
            groupBox1.SuspendLayout();
            SuspendLayout();

            btnSave.Location = new Point(209, 149);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(75, 23);
            btnSave.TabIndex = 77;
            btnSave.Text = "确定";
            btnSave.UseVisualStyleBackColor = true;

            btnCancel.Location = new Point(290, 149);
            btnCancel.Name = "button2";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 78;
            btnCancel.Text = "取消";
            btnCancel.UseVisualStyleBackColor = true;

            groupBox1.Controls.Add(checkBoxWithPath);
            groupBox1.Location = new Point(12, 24);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(353, 100);
            groupBox1.TabIndex = 79;
            groupBox1.TabStop = false;
            groupBox1.Text = "选项";

            checkBoxWithPath.AutoSize = true;
            checkBoxWithPath.Location = new Point(33, 46);
            checkBoxWithPath.Name = "checkBoxWithPath";
            checkBoxWithPath.Size = new Size(156, 16);
            checkBoxWithPath.TabIndex = 73;
            checkBoxWithPath.Text = "导出文件的完整路径";
            checkBoxWithPath.UseVisualStyleBackColor = true;

            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(377, 184);
            Controls.Add(groupBox1);
            Controls.Add(btnCancel);
            Controls.Add(btnSave);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmExport";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "导出到Excel";
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
