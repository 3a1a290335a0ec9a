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

        private void bgfrm_Load(object sender, EventArgs e)
        {
            SetFields();
        }

        private void SetFields()
        {
            AcceptButton = btn_save;
            CancelButton = btn_cancel;
            ConfigInfo configInfo = Spirit.Utils.Common.CfgsHelper.Get(new ConfigInfo());
            rdb1.Checked = configInfo.FileModel;
            rdb2.Checked = configInfo.FolderModel;
            rdb3.Checked = configInfo.ShowOption;
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            try
            {
                Spirit.Utils.Common.CfgsHelper.Save(new ConfigInfo
                {
                    FileModel = rdb1.Checked,
                    FolderModel = rdb2.Checked,
                    ShowOption = rdb3.Checked,
                });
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
            rdb3 = new RadioButton();
            rdb1 = new RadioButton();
            rdb2 = new RadioButton();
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
            rdb3.AutoSize = true;
            rdb3.Location = new System.Drawing.Point(49, 38);
            rdb3.Name = StringTable.Get(19132);
            rdb3.Size = new System.Drawing.Size(131, 16);
            rdb3.TabIndex = 2;
            rdb3.TabStop = true;
            rdb3.Text = StringTable.Get(19164);
            rdb3.UseVisualStyleBackColor = true;
            rdb1.AutoSize = true;
            rdb1.Location = new System.Drawing.Point(49, 69);
            rdb1.Name = StringTable.Get(19186);
            rdb1.Size = new System.Drawing.Size(191, 16);
            rdb1.TabIndex = 3;
            rdb1.TabStop = true;
            rdb1.Text = StringTable.Get(19216);
            rdb1.UseVisualStyleBackColor = true;
            rdb2.AutoSize = true;
            rdb2.Location = new System.Drawing.Point(49, 100);
            rdb2.Name = StringTable.Get(19248);
            rdb2.Size = new System.Drawing.Size(203, 16);
            rdb2.TabIndex = 4;
            rdb2.TabStop = true;
            rdb2.Text = StringTable.Get(19282);
            rdb2.UseVisualStyleBackColor = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(531, 181);
            Controls.Add(rdb2);
            Controls.Add(rdb1);
            Controls.Add(rdb3);
            Controls.Add(btn_cancel);
            Controls.Add(btn_save);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = StringTable.Get(3882);
            StartPosition = FormStartPosition.CenterScreen;
            Text = StringTable.Get(19316);
            Load += new EventHandler(bgfrm_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        private IContainer components;

        private Button btn_save;

        private Button btn_cancel;

        private RadioButton rdb3;

        private RadioButton rdb1;

        private RadioButton rdb2;
        #endregion
    }
}
