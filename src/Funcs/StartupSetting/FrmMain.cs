/*
 * Dialog for choosing one of three startup modes. On Load, SetFields binds Enter and Escape to the
 * save and cancel buttons and copies the stored ConfigInfo into the three radio buttons. Save
 * builds a new ConfigInfo from the buttons' states and closes with OK. If saving throws, the
 * message is shown and the dialog stays open. Cancel closes through its DialogResult without
 * saving.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Spirit.Funcs.StartupSetting
{
    public class FrmMain : Form
    {
        public FrmMain()
        {
            InitializeComponent();
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            SetFields();
        }

        private void SetFields()
        {
            AcceptButton = btn_save;
            CancelButton = btn_cancel;
            ConfigInfo configInfo = Spirit.Utils.Common.CfgsHelper.Get(new ConfigInfo());
            // The three radio buttons share a parent, so checking one unchecks the others. If a
            // stored config had several flags true, the last true one in this order stays checked.
            rdbFileModel.Checked = configInfo.FileModel;
            rdbFolderModel.Checked = configInfo.FolderModel;
            rdbShowOption.Checked = configInfo.ShowOption;
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            try
            {
                Spirit.Utils.Common.CfgsHelper.Save(new ConfigInfo
                {
                    FileModel = rdbFileModel.Checked,
                    FolderModel = rdbFolderModel.Checked,
                    ShowOption = rdbShowOption.Checked,
                });
                // This is set only after a successful save, so a failure leaves the form open.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        #region Freeze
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
            btn_save = new Button();
            btn_cancel = new Button();
            rdbShowOption = new RadioButton();
            rdbFileModel = new RadioButton();
            rdbFolderModel = new RadioButton();
            SuspendLayout();
            btn_save.Location = new System.Drawing.Point(353, 141);
            btn_save.Name = StringTable.Get(4152);
            btn_save.Size = new System.Drawing.Size(75, 23);
            btn_save.TabIndex = 0;
            btn_save.Text = StringTable.Get(4166);
            btn_save.UseVisualStyleBackColor = true;
            btn_save.Click += new EventHandler(btn_save_Click);
            btn_cancel.Location = new System.Drawing.Point(434, 141);
            btn_cancel.Name = StringTable.Get(4484);
            btn_cancel.Size = new System.Drawing.Size(75, 23);
            btn_cancel.TabIndex = 1;
            btn_cancel.Text = StringTable.Get(4506);
            btn_cancel.DialogResult = DialogResult.Cancel;
            btn_cancel.UseVisualStyleBackColor = true;
            rdbShowOption.AutoSize = true;
            rdbShowOption.Location = new System.Drawing.Point(49, 38);
            rdbShowOption.Name = StringTable.Get(19132);
            rdbShowOption.Size = new System.Drawing.Size(131, 16);
            rdbShowOption.TabIndex = 2;
            rdbShowOption.TabStop = true;
            rdbShowOption.Text = StringTable.Get(19164);
            rdbShowOption.UseVisualStyleBackColor = true;
            rdbFileModel.AutoSize = true;
            rdbFileModel.Location = new System.Drawing.Point(49, 69);
            rdbFileModel.Name = StringTable.Get(19186);
            rdbFileModel.Size = new System.Drawing.Size(191, 16);
            rdbFileModel.TabIndex = 3;
            rdbFileModel.TabStop = true;
            rdbFileModel.Text = StringTable.Get(19216);
            rdbFileModel.UseVisualStyleBackColor = true;
            rdbFolderModel.AutoSize = true;
            rdbFolderModel.Location = new System.Drawing.Point(49, 100);
            rdbFolderModel.Name = StringTable.Get(19248);
            rdbFolderModel.Size = new System.Drawing.Size(203, 16);
            rdbFolderModel.TabIndex = 4;
            rdbFolderModel.TabStop = true;
            rdbFolderModel.Text = StringTable.Get(19282);
            rdbFolderModel.UseVisualStyleBackColor = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(531, 181);
            Controls.Add(rdbFolderModel);
            Controls.Add(rdbFileModel);
            Controls.Add(rdbShowOption);
            Controls.Add(btn_cancel);
            Controls.Add(btn_save);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = StringTable.Get(3882);
            StartPosition = FormStartPosition.CenterScreen;
            Text = StringTable.Get(19316);
            Load += new EventHandler(FrmMain_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        private IContainer components;

        private Button btn_save;

        private Button btn_cancel;

        private RadioButton rdbShowOption;

        private RadioButton rdbFileModel;

        private RadioButton rdbFolderModel;
        #endregion
    }
}
