/*
 * Dialog that edits and saves the WithFullPath option for generated batch files. On Load it wires
 * the OK and Cancel buttons and fills the check box from the stored ConfigInfo, falling back to
 * defaults if reading fails. OK saves the check box state, copies it into WithFullPath and closes
 * the dialog with OK, while Cancel closes it without saving.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Newtonsoft.Json;
using System.Drawing;

namespace Spirit.Funcs.RenameByTxtFile.BAT
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public class FrmMain : Form
    {
        #region 属性
        /// <summary>
        /// 是否带全路径
        /// </summary>
        public bool WithFullPath { get; private set; }

        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
            // These assignments replace the label texts set in InitializeComponent, so the texts
            // shown at run time are the ones set here.
            label_WithFullPath_Warning.Text = "开启此选项而未更换执行路径，只能更改相关文件的文件名，而原文件会保留在原路径下。";
            label_WithFullPath_Warning2.Text = "如果选择【关闭】方式，第一条重命名规则后的文件替换为：第一条规则后确定的文件名加上【_m】。";
            label_WithFullPath_Cause.Text = "启用此方式，如果排在前面的规则修改了整个文件名，会导致后续无法修改原文件，只有新的文件名可修改。无论修改多少次，原文件名或文件路径信息都会保留在最后一次生成的文件中。所以启用此方式并不会影响最终文件的生成，但有存留有不需要的非必有文件。";
            label_WithFullPath_Remind.Text = "生成的批处理需要带路径。此项在不更换执行文件路径的情况下修改重命名的规则时需要。如果选择【关闭】方式，则可发送完整的批处理文件到对方机器执行（慎用）！";
        }
        #endregion

        #region 事件
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Enter triggers OK and Esc triggers Cancel. The Click handlers are attached here
            // rather than in InitializeComponent.
            this.AcceptButton = button_OK;
            this.CancelButton = button_Cancel;
            this.button_OK.Click += new EventHandler(button_OK_Click);
            this.button_Cancel.Click += new EventHandler(button_Cancel_Click);

            Init();
        }
        #endregion

        #region private
        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            ConfigInfo cfg = GetConfigInfo();
            this.checkBox_WithFullPath.Checked = cfg.WithFullPath;
        }

        /// <summary>
        /// 获取配置信息
        /// </summary>
        /// <returns></returns>
        private static ConfigInfo GetConfigInfo()
        {
            try
            {
                // The new ConfigInfo is passed in as the default. Any exception while reading
                // returns a fresh default with WithFullPath set to true.
                return Spirit.Utils.Common.CfgsHelper.Get(new ConfigInfo());
            }
            catch
            {
                return new ConfigInfo();
            }
        }

        /// <summary>
        /// 保存配置信息
        /// </summary>
        /// <returns>保存的结果：成功为TRUE，失败为FALSE</returns>
        private bool SaveConfigInfo()
        {
            ConfigInfo cfg = new ConfigInfo();
            cfg.WithFullPath = checkBox_WithFullPath.Checked;

            Spirit.Utils.Common.CfgsHelper.Save(cfg);

            // Returns true once Save completes, and an exception from Save is not caught here.
            return true;
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, and WithFullPath is left unchanged
            // on this path.
            this.DialogResult = DialogResult.Cancel;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            if (SaveConfigInfo() == false)
            {
                return;
            }

            // WithFullPath is set only after the save, so a caller that reads it after Cancel gets
            // false.
            this.WithFullPath = checkBox_WithFullPath.Checked;
            this.DialogResult = DialogResult.OK;
        }

        #endregion

        #region Dispose
        /// <summary>
        /// 释放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 窗体设计器生成的代码
        /// <summary>
        /// Holds any designer components, which are disposed together with the form in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        /// <summary>
        /// Protected, unlike the other controls, so derived forms can reach the option check box.
        /// </summary>
        protected System.Windows.Forms.CheckBox checkBox_WithFullPath;
        private System.Windows.Forms.Label label_WithFullPath;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Label label_Important;
        private System.Windows.Forms.Label label_WithFullPath_Warning;
        private System.Windows.Forms.Label label_WithFullPath_Warning2;
        private System.Windows.Forms.Label label_WithFullPath_Remind;
        private System.Windows.Forms.Label label_WithFullPath_Cause;

        // 初始化窗体控件
        private void InitializeComponent()
        {
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.checkBox_WithFullPath = new System.Windows.Forms.CheckBox();
            this.label_WithFullPath = new System.Windows.Forms.Label();
            this.panel = new System.Windows.Forms.Panel();
            this.label_WithFullPath_Remind = new System.Windows.Forms.Label();
            this.label_WithFullPath_Cause = new System.Windows.Forms.Label();
            this.label_WithFullPath_Warning2 = new System.Windows.Forms.Label();
            this.label_WithFullPath_Warning = new System.Windows.Forms.Label();
            this.label_Important = new System.Windows.Forms.Label();
            this.panel.SuspendLayout();
            base.SuspendLayout();
            this.button_OK.Location = new System.Drawing.Point(302, 198);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 1;
            this.button_OK.Text = "确定(&O)";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_Cancel.Location = new System.Drawing.Point(383, 198);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 2;
            this.button_Cancel.Text = "取消(&C)";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.checkBox_WithFullPath.AutoSize = true;
            this.checkBox_WithFullPath.Location = new System.Drawing.Point(50, 152);
            this.checkBox_WithFullPath.Name = "checkBox_WithFullPath";
            this.checkBox_WithFullPath.Size = new System.Drawing.Size(156, 16);
            this.checkBox_WithFullPath.TabIndex = 0;
            this.checkBox_WithFullPath.Text = "生成文件执行全路径命令";
            this.checkBox_WithFullPath.UseVisualStyleBackColor = true;
            this.label_WithFullPath.AutoSize = true;
            this.label_WithFullPath.Location = new System.Drawing.Point(15, 153);
            this.label_WithFullPath.Name = "label_WithFullPath";
            this.label_WithFullPath.Size = new System.Drawing.Size(29, 12);
            this.label_WithFullPath.TabIndex = 3;
            this.label_WithFullPath.Text = "说明";
            this.panel.BackColor = System.Drawing.Color.Black;
            this.panel.Controls.Add(this.label_WithFullPath_Remind);
            this.panel.Controls.Add(this.label_WithFullPath_Cause);
            this.panel.Controls.Add(this.label_WithFullPath_Warning2);
            this.panel.Controls.Add(this.label_WithFullPath_Warning);
            this.panel.Controls.Add(this.label_Important);
            this.panel.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel.Font = new System.Drawing.Font("宋体", 10f);
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(470, 120);
            this.panel.TabIndex = 4;
            this.label_WithFullPath_Remind.AutoSize = true;
            this.label_WithFullPath_Remind.BackColor = System.Drawing.Color.Transparent;
            this.label_WithFullPath_Remind.Font = new System.Drawing.Font("宋体", 9f);
            this.label_WithFullPath_Remind.ForeColor = System.Drawing.Color.White;
            this.label_WithFullPath_Remind.Location = new System.Drawing.Point(38, 93);
            this.label_WithFullPath_Remind.Name = "label_WithFullPath_Remind";
            this.label_WithFullPath_Remind.Size = new System.Drawing.Size(245, 12);
            this.label_WithFullPath_Remind.TabIndex = 4;
            this.label_WithFullPath_Remind.Text = "CSV文件中如有汉字请使用Unicode格式保存。";
            this.label_WithFullPath_Cause.AutoSize = true;
            this.label_WithFullPath_Cause.BackColor = System.Drawing.Color.Transparent;
            this.label_WithFullPath_Cause.Font = new System.Drawing.Font("宋体", 9f);
            this.label_WithFullPath_Cause.ForeColor = System.Drawing.Color.White;
            this.label_WithFullPath_Cause.Location = new System.Drawing.Point(38, 73);
            this.label_WithFullPath_Cause.Name = "label_WithFullPath_Cause";
            this.label_WithFullPath_Cause.Size = new System.Drawing.Size(329, 12);
            this.label_WithFullPath_Cause.TabIndex = 3;
            this.label_WithFullPath_Cause.Text = "注意：在批处理使用的电脑或服务器将重命名文件后，需重新生成。";
            this.label_WithFullPath_Warning2.AutoSize = true;
            this.label_WithFullPath_Warning2.BackColor = System.Drawing.Color.Transparent;
            this.label_WithFullPath_Warning2.Font = new System.Drawing.Font("宋体", 9f);
            this.label_WithFullPath_Warning2.ForeColor = System.Drawing.Color.White;
            this.label_WithFullPath_Warning2.Location = new System.Drawing.Point(38, 53);
            this.label_WithFullPath_Warning2.Name = "label_WithFullPath_Warning2";
            this.label_WithFullPath_Warning2.Size = new System.Drawing.Size(245, 12);
            this.label_WithFullPath_Warning2.TabIndex = 2;
            this.label_WithFullPath_Warning2.Text = "CSV文件中如有汉字请使用Unicode格式保存。";
            this.label_WithFullPath_Warning.AutoSize = true;
            this.label_WithFullPath_Warning.BackColor = System.Drawing.Color.Transparent;
            this.label_WithFullPath_Warning.Font = new System.Drawing.Font("宋体", 9f);
            this.label_WithFullPath_Warning.ForeColor = System.Drawing.Color.White;
            this.label_WithFullPath_Warning.Location = new System.Drawing.Point(38, 33);
            this.label_WithFullPath_Warning.Name = "label_WithFullPath_Warning";
            this.label_WithFullPath_Warning.Size = new System.Drawing.Size(329, 12);
            this.label_WithFullPath_Warning.TabIndex = 1;
            this.label_WithFullPath_Warning.Text = "注意：在批处理使用的电脑或服务器将重命名文件后，需重新生成。";
            this.label_Important.AutoSize = true;
            this.label_Important.BackColor = System.Drawing.Color.Transparent;
            this.label_Important.Font = new System.Drawing.Font("宋体", 9f);
            this.label_Important.ForeColor = System.Drawing.Color.White;
            this.label_Important.Location = new System.Drawing.Point(13, 13);
            this.label_Important.Name = "label_Important";
            this.label_Important.Size = new System.Drawing.Size(65, 12);
            this.label_Important.TabIndex = 0;
            this.label_Important.Text = "重要提示：";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(470, 233);
            base.Controls.Add(this.panel);
            base.Controls.Add(this.label_WithFullPath);
            base.Controls.Add(this.checkBox_WithFullPath);
            base.Controls.Add(this.button_Cancel);
            base.Controls.Add(this.button_OK);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            this.Name = "批处理重命名程序";
            base.ShowInTaskbar = false;
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "重命名程序";
            base.Load += new System.EventHandler(FrmMain_Load);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
        #endregion
    }
}
