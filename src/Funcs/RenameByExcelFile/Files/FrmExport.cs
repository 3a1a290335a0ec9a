/*
 * Dialog that writes the rows of a caller-supplied DataTable to an .xlsx file the user chooses,
 * listing each file's path and new name. On load it fills the two checkboxes from CfgsHelper.
 * Pressing export first stores the current checkbox states, then asks for a destination, builds a
 * reshaped table in ExportToExcel and hands it to ExcelExport.CreateExcel. The source table is
 * kept by reference from the constructor and read only when export runs.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Spirit.Utils.Common;

namespace Spirit.Funcs.RenameByExcelFile.Files
{
    public class FrmExport : Form
    {
        private DataTable sourceTable;
        private IContainer components;
        private Button btnExport;
        private Button btnClose;
        private GroupBox gbxDisplay;
        private CheckBox chkExtraExtension;
        private CheckBox chkFullPath;
        public FrmExport(DataTable dataTable)
        {
            sourceTable = dataTable;
            InitializeComponent();
        }

        private void LoadConfig()
        {
            // A fresh ExportConfigInfo, whose options both start true, is passed as the default
            // the checkboxes are filled from.
            ExportConfigInfo config = CfgsHelper.Get(new ExportConfigInfo());
            chkFullPath.Checked = config.WithPath;
            chkExtraExtension.Checked = config.ExtraExtension;
        }
        private bool SaveConfig()
        {
            ExportConfigInfo value = new ExportConfigInfo();
            value.WithPath = chkFullPath.Checked;
            value.ExtraExtension = chkExtraExtension.Checked;
            CfgsHelper.Save(value);
            return true;
        }
        private void FrmExport_Load(object sender, EventArgs e)
        {
            // Enter triggers export and Escape triggers close.
            base.AcceptButton = btnExport;
            base.CancelButton = btnClose;
            LoadConfig();
        }
        /// <summary>
        /// Builds one output row per source row. The source needs ColumnPathFile and either
        /// ColumnFileNameTrim, which is used when present, or ColumnFileName. A DBNull in any of
        /// these makes the string cast throw, and btnExport_Click reports that error in a message
        /// box.
        /// </summary>
        private static void ExportToExcel(string fileName, DataTable dataTable, bool withExtension, bool fullFilePath)
        {
            var exportTable = new DataTable();
            exportTable.Columns.Add(new DataColumn("文件完整路径"));
            exportTable.Columns.Add(new DataColumn("新文件名"));
            if (withExtension)
            {
                exportTable.Columns.Add(new DataColumn("后缀"));
            }
            foreach (DataRow dataRow in dataTable.Rows)
            {
                var exportRow = exportTable.NewRow();
                var filePath = (string)dataRow["ColumnPathFile"];
                var newName = "";
                if (dataTable.Columns.Contains("ColumnFileNameTrim"))
                {
                    newName = (string)dataRow["ColumnFileNameTrim"];
                }
                else
                {
                    newName = (string)dataRow["ColumnFileName"];
                }
                if (fullFilePath)
                {
                    exportRow["文件完整路径"] = filePath;
                }
                else
                {
                    // Without the full path only the last segment is kept, so C:\a\b.txt becomes
                    // b.txt.
                    exportRow["文件完整路径"] = Path.GetFileName(filePath);
                }
                if (withExtension)
                {
                    // The name is split at its last dot, so report.final.xlsx gives report.final
                    // and .xlsx. A name with no dot gets an empty extension.
                    exportRow["新文件名"] = Path.GetFileNameWithoutExtension(newName);
                    exportRow["后缀"] = Path.GetExtension(newName);
                }
                else
                {
                    exportRow["新文件名"] = newName;
                }
                exportTable.Rows.Add(exportRow);
            }
            ExcelExport.CreateExcel(exportTable, fileName);
        }
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (!SaveConfig())
            {
                return;
            }
            // Options are saved before the dialog opens, so they are kept even if the user cancels
            // the file choice.
            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = "请选择Excel文件";
            saveFileDialog.Filter = "Excel文件(*.xlsx)|*.xlsx";
            saveFileDialog.DefaultExt = "xlsx";
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            try
            {
                // Disabling the group box also disables its checkboxes, which blocks option
                // changes and repeat clicks while the export runs on the UI thread.
                foreach (Control control in base.Controls)
                {
                    control.Enabled = false;
                }
                base.Cursor = Cursors.WaitCursor;
                FrmExport.ExportToExcel(saveFileDialog.FileName, sourceTable, chkExtraExtension.Checked, chkFullPath.Checked);
                MessageBox.Show("导出文件名信息成功。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // When the form is shown with ShowDialog, setting DialogResult closes it. After an
                // error the form stays open so the user can retry.
                base.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                // This runs on both success and failure, so the form is never left disabled.
                foreach (Control control in base.Controls)
                {
                    control.Enabled = true;
                }
                base.Cursor = Cursors.Default;
            }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            btnExport = new System.Windows.Forms.Button();
            btnClose = new System.Windows.Forms.Button();
            gbxDisplay = new System.Windows.Forms.GroupBox();
            chkExtraExtension = new System.Windows.Forms.CheckBox();
            chkFullPath = new System.Windows.Forms.CheckBox();
            gbxDisplay.SuspendLayout(); base.SuspendLayout();
            btnExport.Location = new System.Drawing.Point(209, 149);
            btnExport.Name = "helpButton";
            btnExport.Size = new System.Drawing.Size(75, 23);
            btnExport.TabIndex = 77;
            btnExport.Text = "导出(&E)";
            btnExport.UseVisualStyleBackColor = true; btnExport.Click += btnExport_Click;
            btnClose.Location = new System.Drawing.Point(290, 149);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(75, 23);
            btnClose.TabIndex = 78;
            btnClose.Text = "关闭(&C)";
            btnClose.UseVisualStyleBackColor = true; btnClose.Click += btnClose_Click;
            gbxDisplay.Controls.Add(chkExtraExtension);
            gbxDisplay.Controls.Add(chkFullPath);
            gbxDisplay.Location = new System.Drawing.Point(12, 24);
            gbxDisplay.Name = "gbxDisplay";
            gbxDisplay.Size = new System.Drawing.Size(353, 100);
            gbxDisplay.TabIndex = 79;
            gbxDisplay.TabStop = false;
            gbxDisplay.Text = "代码文件";
            chkExtraExtension.AutoSize = true;
            chkExtraExtension.Location = new System.Drawing.Point(31, 60);
            chkExtraExtension.Name = "chkExtraExtension";
            chkExtraExtension.Size = new System.Drawing.Size(180, 16);
            chkExtraExtension.TabIndex = 74;
            chkExtraExtension.Text = "文件名和扩展名分离的表格";
            chkExtraExtension.UseVisualStyleBackColor = true;
            chkFullPath.AutoSize = true;
            chkFullPath.Location = new System.Drawing.Point(31, 33);
            chkFullPath.Name = "chkFullPath";
            chkFullPath.Size = new System.Drawing.Size(144, 16);
            chkFullPath.TabIndex = 73;
            chkFullPath.Text = "包含文件的完整路径";
            chkFullPath.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(377, 184);
            base.Controls.Add(gbxDisplay);
            base.Controls.Add(btnClose);
            base.Controls.Add(btnExport);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmExport";
            base.ShowInTaskbar = false;
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "导出文件名信息";
            base.Load += FrmExport_Load;
            gbxDisplay.ResumeLayout(false);
            gbxDisplay.PerformLayout(); ResumeLayout(false);
        }
    }
}
