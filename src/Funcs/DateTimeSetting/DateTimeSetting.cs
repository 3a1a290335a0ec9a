/*
 * Sets file times in three steps: load the saved ConfigInfo, let the user edit it in FrmCfg, then
 * pass the table and the edited settings to FrmRun. FrmCfg reads its starting values from
 * _configInfo when it loads. Its OK button creates a fresh ConfigInfo and puts it in Config. Lord
 * saves that object and hands it to FrmRun, so FrmCfg never changes the object it was given. Each
 * time has a checkbox that turns its picker on or off, and OK needs at least one box checked.
 */
using Newtonsoft.Json;
using Spirit.Funcs;
using Spirit.Utils;
using Spirit.Utils.Common;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Spirit.Funcs.DateTimeSetting
{
    public class Lord : FuncsLord
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public Lord()
        {
            // The button and image key use this literal text, while the menu item uses
            // T.DateTimeSetting.
            string text = "修改时间";
            // 按钮上显示的文字
            ButtonText = text;
            // 菜单项上显示的文字
            MenuItemText = T.DateTimeSetting;
            // 按钮及菜单项上显示图像索引
            ImageKey = text;
            // 键盘上与“菜单项”关联的快捷键
            ShortCut = "F7";
            // 文件重命名模式
            RenameModel = Spirit.Funcs.RenameModel.Both;
        }

        /// <summary>
        /// 运行本功能在“文件/文件夹名称列表”的预览
        /// </summary>
        /// <param name="listView">列表视图</param>
        /// <param name="labelStatus">状态栏</param>
        /// <param name="dataTable">“文件/文件夹名称列表”对象</param>
        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            // A new ConfigInfo goes in as the starting value; its constructor sets all three times
            // to the current moment and turns on all three flags.
            ConfigInfo cfg = CfgsHelper.Get(new ConfigInfo());
            using FrmCfg frm = new FrmCfg(cfg);

            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The settings are saved before FrmRun is shown, so they persist even if the run
                // dialog is then cancelled.
                CfgsHelper.Save(frm.Config);

                FrmRun frmRun = new FrmRun(dataTable, frm.Config);
                if (frmRun.ShowDialog() == DialogResult.OK)
                {
                    MessageBox.Show(T.YouCanUseWindowsExplorerToViewItIfItNeeded, T.Message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
    }

    public class ConfigInfo
    {
        public DateTime CreationTime
        {
            get;
            set;
        }

        public DateTime LastWriteTime
        {
            get;
            set;
        }

        public DateTime LastAccessTime
        {
            get;
            set;
        }

        public bool CreationTimeEnabled
        {
            get;
            set;
        }

        public bool LastWriteTimeEnabled
        {
            get;
            set;
        }

        public bool LastAccessTimeEnabled
        {
            get;
            set;
        }

        public ConfigInfo()
        {
            // DateTime.Now is read only once and copied into the other two times, so all three
            // defaults are exactly equal.
            CreationTime = DateTime.Now;
            LastWriteTime = CreationTime;
            LastAccessTime = CreationTime;
            CreationTimeEnabled = true;
            LastWriteTimeEnabled = true;
            LastAccessTimeEnabled = true;
        }
    }

    public class FrmCfg : Form
    {
        /// <summary>
        /// Backs Config; it stays null until OK passes validation.
        /// </summary>
        private ConfigInfo _Config;
        /// <summary>
        /// Holds the values the dialog starts with; FrmCfg_Load reads it.
        /// </summary>
        public ConfigInfo _configInfo;

        private IContainer components = null;
        private DateTimePicker dtpCreationTimeDate;
        private DateTimePicker dtpLastWriteTimeDate;
        private DateTimePicker dtpLastAccessTimeDate;
        private Button btnCancel;
        private Button btnOK;

        private CheckBox CreationTimeCheckBox;
        private CheckBox LastWriteTimeCheckBox;
        private CheckBox LastAccessTimeCheckBox;

        public ConfigInfo Config
        {
            get { return _Config; }
            set { _Config = value; }
        }

        public FrmCfg(ConfigInfo configInfo)
        {
            // The config is stored before InitializeComponent so it is ready when the Load event
            // reads it.
            _configInfo = configInfo;
            InitializeComponent();
        }

        private void FrmCfg_Load(object sender, EventArgs e)
        {
            AcceptButton = btnOK;
            CancelButton = btnCancel;

            this.CreationTimeCheckBox.Checked = _configInfo.CreationTimeEnabled;
            this.LastAccessTimeCheckBox.Checked = _configInfo.LastAccessTimeEnabled;
            this.LastWriteTimeCheckBox.Checked = _configInfo.LastWriteTimeEnabled;

            // A DateTimePicker throws if the assigned Value is outside its MinDate to MaxDate
            // range.
            dtpCreationTimeDate.Value = _configInfo.CreationTime;
            dtpLastAccessTimeDate.Value = _configInfo.LastAccessTime;
            dtpLastWriteTimeDate.Value = _configInfo.LastWriteTime;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // If all three boxes are unchecked, a warning is shown and DialogResult stays unset,
            // so the dialog stays open.
            if (!this.LastWriteTimeCheckBox.Checked
                && !this.LastAccessTimeCheckBox.Checked
                && !this.CreationTimeCheckBox.Checked)
            {
                MessageBox.Show(T.PleaseSelectAtLeastOneOfThreeTimeProperties, T.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // A new object is built rather than editing _configInfo, so Config holds only the
            // values confirmed here.
            ConfigInfo cfg = new ConfigInfo();
            cfg.CreationTimeEnabled = this.CreationTimeCheckBox.Checked;
            cfg.LastAccessTimeEnabled = this.LastAccessTimeCheckBox.Checked;
            cfg.LastWriteTimeEnabled = this.LastWriteTimeCheckBox.Checked;

            cfg.CreationTime = this.dtpCreationTimeDate.Value;
            cfg.LastAccessTime = this.dtpLastAccessTimeDate.Value;
            cfg.LastWriteTime = this.dtpLastWriteTimeDate.Value;
            Config = cfg;

            // Setting DialogResult closes the modal form, and ShowDialog in Lord returns OK.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Each picker's Enabled state follows its checkbox, so an unchecked time cannot be edited.
        /// </summary>
        private void CreationTimeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            dtpCreationTimeDate.Enabled = CreationTimeCheckBox.Checked;
        }

        private void LastWriteTimeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            dtpLastWriteTimeDate.Enabled = LastWriteTimeCheckBox.Checked;
        }

        private void LastAccessTimeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            dtpLastAccessTimeDate.Enabled = LastAccessTimeCheckBox.Checked;
        }

        /// <summary>
        /// Disposes designer components only when called through Dispose, not from the finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtpCreationTimeDate = new System.Windows.Forms.DateTimePicker();
            this.dtpLastWriteTimeDate = new System.Windows.Forms.DateTimePicker();
            this.dtpLastAccessTimeDate = new System.Windows.Forms.DateTimePicker();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.CreationTimeCheckBox = new System.Windows.Forms.CheckBox();
            this.LastWriteTimeCheckBox = new System.Windows.Forms.CheckBox();
            this.LastAccessTimeCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // dtpCreationTimeDate
            // 
            this.dtpCreationTimeDate.CustomFormat = "yyyy-MM-dd HH:mm:ss.fffffff";
            this.dtpCreationTimeDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpCreationTimeDate.Location = new System.Drawing.Point(171, 68);
            this.dtpCreationTimeDate.Name = "dtpCreationTimeDate";
            this.dtpCreationTimeDate.Size = new System.Drawing.Size(166, 21);
            this.dtpCreationTimeDate.TabIndex = 0;
            // 
            // dtpLastWriteTimeDate
            // 
            this.dtpLastWriteTimeDate.CustomFormat = "yyyy-MM-dd HH:mm:ss.fffffff";
            this.dtpLastWriteTimeDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpLastWriteTimeDate.Location = new System.Drawing.Point(171, 120);
            this.dtpLastWriteTimeDate.Name = "dtpLastWriteTimeDate";
            this.dtpLastWriteTimeDate.Size = new System.Drawing.Size(166, 21);
            this.dtpLastWriteTimeDate.TabIndex = 2;
            // 
            // dtpLastAccessTimeDate
            // 
            this.dtpLastAccessTimeDate.CustomFormat = "yyyy-MM-dd HH:mm:ss.fffffff";
            this.dtpLastAccessTimeDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpLastAccessTimeDate.Location = new System.Drawing.Point(171, 172);
            this.dtpLastAccessTimeDate.Name = "dtpLastAccessTimeDate";
            this.dtpLastAccessTimeDate.Size = new System.Drawing.Size(166, 21);
            this.dtpLastAccessTimeDate.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(379, 266);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(296, 266);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 28);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // CreationTimeCheckBox
            // 
            this.CreationTimeCheckBox.AutoSize = true;
            this.CreationTimeCheckBox.Location = new System.Drawing.Point(96, 70);
            this.CreationTimeCheckBox.Name = "CreationTimeCheckBox";
            this.CreationTimeCheckBox.Size = new System.Drawing.Size(72, 16);
            this.CreationTimeCheckBox.TabIndex = 8;
            this.CreationTimeCheckBox.Text = "创建时间";
            this.CreationTimeCheckBox.UseVisualStyleBackColor = true;
            this.CreationTimeCheckBox.CheckedChanged += new System.EventHandler(this.CreationTimeCheckBox_CheckedChanged);
            // 
            // LastWriteTimeCheckBox
            // 
            this.LastWriteTimeCheckBox.AutoSize = true;
            this.LastWriteTimeCheckBox.Location = new System.Drawing.Point(96, 122);
            this.LastWriteTimeCheckBox.Name = "LastWriteTimeCheckBox";
            this.LastWriteTimeCheckBox.Size = new System.Drawing.Size(72, 16);
            this.LastWriteTimeCheckBox.TabIndex = 9;
            this.LastWriteTimeCheckBox.Text = "修改时间";
            this.LastWriteTimeCheckBox.UseVisualStyleBackColor = true;
            this.LastWriteTimeCheckBox.CheckedChanged += new System.EventHandler(this.LastWriteTimeCheckBox_CheckedChanged);
            // 
            // LastAccessTimeCheckBox
            // 
            this.LastAccessTimeCheckBox.AutoSize = true;
            this.LastAccessTimeCheckBox.Location = new System.Drawing.Point(96, 174);
            this.LastAccessTimeCheckBox.Name = "LastAccessTimeCheckBox";
            this.LastAccessTimeCheckBox.Size = new System.Drawing.Size(72, 16);
            this.LastAccessTimeCheckBox.TabIndex = 10;
            this.LastAccessTimeCheckBox.Text = "访问时间";
            this.LastAccessTimeCheckBox.UseVisualStyleBackColor = true;
            this.LastAccessTimeCheckBox.CheckedChanged += new System.EventHandler(this.LastAccessTimeCheckBox_CheckedChanged);
            // 
            // FrmCfg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(467, 307);
            this.Controls.Add(this.LastAccessTimeCheckBox);
            this.Controls.Add(this.LastWriteTimeCheckBox);
            this.Controls.Add(this.CreationTimeCheckBox);
            this.Controls.Add(this.dtpLastWriteTimeDate);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dtpLastAccessTimeDate);
            this.Controls.Add(this.dtpCreationTimeDate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCfg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = T.DateTimeSetting;
            this.Load += new System.EventHandler(this.FrmCfg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
