/*
 * Shows a settings dialog built from a ConfigInfo: three folder-handling modes, an auto-clear flag
 * and a show-again preference. The constructor copies the passed values into the controls.
 * buttonOk_Click reads the controls back into a new ConfigInfo, replaces _config and sets
 * DialogResult to OK. The dragDropped flag picks which of two overlapping checkboxes is visible,
 * and OK derives the other preference from it. Without a successful OK, Config keeps returning the
 * object passed in.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Spirit.Funcs.DragDropFoldersSetting
{
    public class FrmCfg : Form
    {
        private ConfigInfo _config;
        private bool _dragDropped;
        /// <summary>
        /// Returns the constructor's object until OK succeeds, then the newly built one.
        /// </summary>
        public ConfigInfo Config => _config;

        private System.ComponentModel.IContainer components =  null;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.RadioButton rbTopDirectoryOnlyFile;
        private System.Windows.Forms.RadioButton rbAllDirectoriesFile;
        private System.Windows.Forms.RadioButton _rbSelectedDirectory;
        private System.Windows.Forms.CheckBox cbAutoClear;
        private System.Windows.Forms.LinkLabel linkApps;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cbShowingAgainYes;
        private System.Windows.Forms.CheckBox cbShowingNextTimeYes;

        public FrmCfg(ConfigInfo configInfo, bool dragDropped = false)
        {
            InitializeComponent();
            _config = configInfo;
            // All three radio buttons share the form as their container, so checking one unchecks
            // the others. If several flags are true, the last one assigned wins. If all are false,
            // none is checked, because this line also clears the designer default.
            _rbSelectedDirectory.Checked = _config.SelectedDirectory;
            rbTopDirectoryOnlyFile.Checked = _config.TopDirectory;
            rbAllDirectoriesFile.Checked = _config.AllDirectories;
            cbAutoClear.Checked = _config.AutoClear;

            _dragDropped = dragDropped;
            // Both checkboxes sit at (23, 241), so exactly one of them is shown at a time.
            if (_dragDropped)
            {
                cbShowingAgainYes.Visible = true;
                cbShowingNextTimeYes.Visible = false;
            }
            else
            {   
                cbShowingAgainYes.Visible = false;
                cbShowingNextTimeYes.Visible = true;
            }

            cbShowingAgainYes.Checked = _config.NotShowingAgain;
            cbShowingNextTimeYes.Checked = _config.ShowingNextTime;
        }
        private void FrmCfg_Load(object sender, EventArgs e)
        {
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;

            // Centers using the outer Width, borders included. For example, a Width of 537 and a
            // 343-wide label give a Left of 97.
            label1.Left = (Width - label1.Width) / 2;
            linkApps.Left = (Width - linkApps.Width) / 2;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            try
            {
                var configInfo = new ConfigInfo()
                {
                    SelectedDirectory = _rbSelectedDirectory.Checked,
                    TopDirectory = rbTopDirectoryOnlyFile.Checked,
                    AllDirectories = rbAllDirectoriesFile.Checked,
                    AutoClear = cbAutoClear.Checked
                };
                // Only the visible checkbox is read, and the other field is set to its inverse, so
                // after OK the two preferences always differ.
                if (_dragDropped)
                {
                    configInfo.NotShowingAgain = cbShowingAgainYes.Checked;
                    configInfo.ShowingNextTime = !configInfo.NotShowingAgain;
                }
                else
                {   
                    configInfo.ShowingNextTime = cbShowingNextTimeYes.Checked;
                    configInfo.NotShowingAgain = !configInfo.ShowingNextTime;
                }

                // Reached only if building the new object succeeded. On an exception, a warning
                // box appears, the dialog stays open and _config keeps its earlier value.
                _config = configInfo;
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void linkApps_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opened modally, so this dialog waits until that form closes.
            var funcs = new DragNamesByOrder.FrmMain();
            funcs.ShowDialog();
        }
        #region 由 Windows 窗体设计器生成的代码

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
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.rbTopDirectoryOnlyFile = new System.Windows.Forms.RadioButton();
            this.rbAllDirectoriesFile = new System.Windows.Forms.RadioButton();
            this._rbSelectedDirectory = new System.Windows.Forms.RadioButton();
            this.cbAutoClear = new System.Windows.Forms.CheckBox();
            this.linkApps = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.cbShowingAgainYes = new System.Windows.Forms.CheckBox();
            this.cbShowingNextTimeYes = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(363, 276);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Text = "确定";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(444, 276);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // rbTopDirectoryOnlyFile
            // 
            this.rbTopDirectoryOnlyFile.AutoSize = true;
            this.rbTopDirectoryOnlyFile.Location = new System.Drawing.Point(23, 133);
            this.rbTopDirectoryOnlyFile.Name = "rbTopDirectoryOnlyFile";
            this.rbTopDirectoryOnlyFile.Size = new System.Drawing.Size(329, 16);
            this.rbTopDirectoryOnlyFile.TabIndex = 2;
            this.rbTopDirectoryOnlyFile.Text = "顶层文件夹模式 （遍历子文件夹中的文件，但不保留文件夹）";
            this.rbTopDirectoryOnlyFile.UseVisualStyleBackColor = true;
            // 
            // rbAllDirectoriesFile
            // 
            this.rbAllDirectoriesFile.AutoSize = true;
            this.rbAllDirectoriesFile.Location = new System.Drawing.Point(23, 169);
            this.rbAllDirectoriesFile.Name = "rbAllDirectoriesFile";
            this.rbAllDirectoriesFile.Size = new System.Drawing.Size(329, 16);
            this.rbAllDirectoriesFile.TabIndex = 3;
            this.rbAllDirectoriesFile.Text = "递归文件夹模式 （重建拖入的文件夹下所有的子文件夹结构）";
            this.rbAllDirectoriesFile.UseVisualStyleBackColor = true;
            // 
            // _rbSelectedDirectory
            // 
            this._rbSelectedDirectory.AutoSize = true;
            this._rbSelectedDirectory.Checked = true;
            this._rbSelectedDirectory.Location = new System.Drawing.Point(23, 97);
            this._rbSelectedDirectory.Name = "_rbSelectedDirectory";
            this._rbSelectedDirectory.Size = new System.Drawing.Size(245, 16);
            this._rbSelectedDirectory.TabIndex = 4;
            this._rbSelectedDirectory.TabStop = true;
            this._rbSelectedDirectory.Text = "只选中的文件夹 （逐个文件夹顺序处理）";
            this._rbSelectedDirectory.UseVisualStyleBackColor = true;
            //
            // cbAutoClear
            // 
            this.cbAutoClear.AutoSize = true;
            this.cbAutoClear.Location = new System.Drawing.Point(23, 205);
            this.cbAutoClear.Name = "cbAutoClear";
            this.cbAutoClear.Size = new System.Drawing.Size(204, 16);
            this.cbAutoClear.TabIndex = 5;
            this.cbAutoClear.Text = "自动清理 （重建文件夹之前将其清空）";
            this.cbAutoClear.UseVisualStyleBackColor = true;
            // 
            // linkApps
            // 
            this.linkApps.AutoSize = true;
            this.linkApps.Font = new System.Drawing.Font("宋体", 10F);
            this.linkApps.Location = new System.Drawing.Point(124, 58);
            this.linkApps.Name = "linkApps";
            this.linkApps.Size = new System.Drawing.Size(273, 14);
            this.linkApps.TabIndex = 10;
            this.linkApps.TabStop = true;
            this.linkApps.Text = "contact@tools.example | http://tools.example";
            this.linkApps.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkApps_LinkClicked);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Location = new System.Drawing.Point(89, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(343, 14);
            this.label1.TabIndex = 9;
            this.label1.Text = "爱文件夹把我拖出来就不会消失，而且还是原来的文件夹";
            // 
            // cbShowingAgainYes
            // 
            this.cbShowingAgainYes.AutoSize = true;
            this.cbShowingAgainYes.Location = new System.Drawing.Point(23, 241);
            this.cbShowingAgainYes.Name = "cbShowingAgainYes";
            this.cbShowingAgainYes.Size = new System.Drawing.Size(96, 16);
            this.cbShowingAgainYes.TabIndex = 12;
            this.cbShowingAgainYes.Text = "不再显示此框";
            this.cbShowingAgainYes.UseVisualStyleBackColor = true;
            // 
            // cbShowingNextTimeYes
            // 
            this.cbShowingNextTimeYes.AutoSize = true;
            this.cbShowingNextTimeYes.Location = new System.Drawing.Point(23, 241);
            this.cbShowingNextTimeYes.Name = "cbShowingNextTimeYes";
            this.cbShowingNextTimeYes.Size = new System.Drawing.Size(192, 16);
            this.cbShowingNextTimeYes.TabIndex = 11;
            this.cbShowingNextTimeYes.Text = "下次拖动文件夹到左侧时显示此框";
            this.cbShowingNextTimeYes.UseVisualStyleBackColor = true;
            // 
            // FrmCfg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(531, 311);
            this.Controls.Add(this.cbShowingAgainYes);
            this.Controls.Add(this.cbShowingNextTimeYes);
            this.Controls.Add(this.linkApps);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbAutoClear);
            this.Controls.Add(this._rbSelectedDirectory);
            this.Controls.Add(this.rbAllDirectoriesFile);
            this.Controls.Add(this.rbTopDirectoryOnlyFile);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCfg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "配置";
            this.Load += new System.EventHandler(this.FrmCfg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
