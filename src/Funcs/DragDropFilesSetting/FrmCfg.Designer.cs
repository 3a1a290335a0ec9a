using System.Drawing;

namespace Spirit.Funcs.DragDropFilesSetting
{
    partial class FrmCfg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.btnSaveConfig = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.rbtn_TopDirectory = new System.Windows.Forms.RadioButton();
            this.rbtn_AllDirectories = new System.Windows.Forms.RadioButton();
            this.chkAutoClear = new System.Windows.Forms.CheckBox();
            this.rbtn_SelectedFiles = new System.Windows.Forms.RadioButton();
            this.chkShowingNextTime = new System.Windows.Forms.CheckBox();
            this.lblCaption = new System.Windows.Forms.Label();
            this.lnkGetMoreFunction = new System.Windows.Forms.LinkLabel();
            this.chkNotShowingAgain = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnSaveConfig
            // 
            this.btnSaveConfig.Location = new System.Drawing.Point(363, 276);
            this.btnSaveConfig.Name = "btnSaveConfig";
            this.btnSaveConfig.Size = new System.Drawing.Size(75, 23);
            this.btnSaveConfig.TabIndex = 0;
            this.btnSaveConfig.Text = "确 定";
            this.btnSaveConfig.UseVisualStyleBackColor = true;
            this.btnSaveConfig.Click += new System.EventHandler(this.btnSaveConfig_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(444, 276);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取  消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // rbtn_TopDirectory
            // 
            this.rbtn_TopDirectory.AutoSize = true;
            this.rbtn_TopDirectory.Checked = true;
            this.rbtn_TopDirectory.Location = new System.Drawing.Point(24, 128);
            this.rbtn_TopDirectory.Name = "rbtn_TopDirectory";
            this.rbtn_TopDirectory.Size = new System.Drawing.Size(395, 16);
            this.rbtn_TopDirectory.TabIndex = 2;
            this.rbtn_TopDirectory.TabStop = true;
            this.rbtn_TopDirectory.Text = "递归文件夹，读取<文件>与<文件夹>（目录形式读取文件夹内的文件）";
            this.rbtn_TopDirectory.UseVisualStyleBackColor = true;
            // 
            // rbtn_AllDirectories
            // 
            this.rbtn_AllDirectories.AutoSize = true;
            this.rbtn_AllDirectories.Location = new System.Drawing.Point(24, 165);
            this.rbtn_AllDirectories.Name = "rbtn_AllDirectories";
            this.rbtn_AllDirectories.Size = new System.Drawing.Size(437, 16);
            this.rbtn_AllDirectories.TabIndex = 3;
            this.rbtn_AllDirectories.Text = "递归文件夹，读取<文件>与<文件夹>（包括子目录形式读取文件夹内的文件）";
            this.rbtn_AllDirectories.UseVisualStyleBackColor = true;
            // 
            // chkAutoClear
            // 
            this.chkAutoClear.AutoSize = true;
            this.chkAutoClear.Location = new System.Drawing.Point(24, 202);
            this.chkAutoClear.Name = "chkAutoClear";
            this.chkAutoClear.Size = new System.Drawing.Size(204, 16);
            this.chkAutoClear.TabIndex = 4;
            this.chkAutoClear.Text = "每次读取时，清空全部已读取项目";
            this.chkAutoClear.UseVisualStyleBackColor = true;
            // 
            // rbtn_SelectedFiles
            // 
            this.rbtn_SelectedFiles.AutoSize = true;
            this.rbtn_SelectedFiles.Location = new System.Drawing.Point(24, 91);
            this.rbtn_SelectedFiles.Name = "rbtn_SelectedFiles";
            this.rbtn_SelectedFiles.Size = new System.Drawing.Size(156, 16);
            this.rbtn_SelectedFiles.TabIndex = 5;
            this.rbtn_SelectedFiles.Text = "只读取选中的文件与目录";
            this.rbtn_SelectedFiles.UseVisualStyleBackColor = true;
            // 
            // chkShowingNextTime
            // 
            this.chkShowingNextTime.AutoSize = true;
            this.chkShowingNextTime.Location = new System.Drawing.Point(24, 239);
            this.chkShowingNextTime.Name = "chkShowingNextTime";
            this.chkShowingNextTime.Size = new System.Drawing.Size(180, 16);
            this.chkShowingNextTime.TabIndex = 6;
            this.chkShowingNextTime.Text = "不再显示该主控面板（默认）";
            this.chkShowingNextTime.UseVisualStyleBackColor = true;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.ForeColor = System.Drawing.Color.DimGray;
            this.lblCaption.Location = new System.Drawing.Point(89, 23);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(329, 14);
            this.lblCaption.TabIndex = 7;
            this.lblCaption.Text = "您可通过偏好设置更改本功能，或通过快捷菜单返回本界面。";
            // 
            // lnkGetMoreFunction
            // 
            this.lnkGetMoreFunction.AutoSize = true;
            this.lnkGetMoreFunction.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lnkGetMoreFunction.Location = new System.Drawing.Point(119, 56);
            this.lnkGetMoreFunction.Name = "lnkGetMoreFunction";
            this.lnkGetMoreFunction.Size = new System.Drawing.Size(273, 14);
            this.lnkGetMoreFunction.TabIndex = 8;
            this.lnkGetMoreFunction.TabStop = true;
            this.lnkGetMoreFunction.Text = "点击这里，获得更加全面的文件操作体验……";
            this.lnkGetMoreFunction.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkGetMoreFunction_LinkClicked);
            // 
            // chkNotShowingAgain
            // 
            this.chkNotShowingAgain.AutoSize = true;
            this.chkNotShowingAgain.Location = new System.Drawing.Point(24, 239);
            this.chkNotShowingAgain.Name = "chkNotShowingAgain";
            this.chkNotShowingAgain.Size = new System.Drawing.Size(96, 16);
            this.chkNotShowingAgain.TabIndex = 9;
            this.chkNotShowingAgain.Text = "不再显示本窗";
            this.chkNotShowingAgain.UseVisualStyleBackColor = true;
            // 
            // FrmCfg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(531, 311);
            this.Controls.Add(this.chkNotShowingAgain);
            this.Controls.Add(this.lnkGetMoreFunction);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.chkShowingNextTime);
            this.Controls.Add(this.rbtn_SelectedFiles);
            this.Controls.Add(this.chkAutoClear);
            this.Controls.Add(this.rbtn_AllDirectories);
            this.Controls.Add(this.rbtn_TopDirectory);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSaveConfig);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCfg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "拖放操作首选项";
            this.Load += new System.EventHandler(this.FrmCfg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnSaveConfig;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.RadioButton rbtn_TopDirectory;
        private System.Windows.Forms.RadioButton rbtn_AllDirectories;
        private System.Windows.Forms.CheckBox chkAutoClear;
        private System.Windows.Forms.RadioButton rbtn_SelectedFiles;
        private System.Windows.Forms.CheckBox chkShowingNextTime;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.LinkLabel lnkGetMoreFunction;
        private System.Windows.Forms.CheckBox chkNotShowingAgain;
    }
}
