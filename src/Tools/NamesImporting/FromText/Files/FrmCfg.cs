/*
 * Dialog that lets the user pick a .txt file and one of three text encodings and returns them as a
 * new ConfigInfo. The constructor keeps the caller's configuration, and Load copies it into the
 * controls and wires up the buttons. OK validates the path before replacing mConfig and setting
 * DialogResult to OK; Cancel leaves mConfig as it was passed in. Callers read Config after
 * ShowDialog returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Spirit.Tools.NamesImporting.FromText.Files
{
    /// <summary>
    /// 配置窗口。
    /// </summary>
    public class FrmCfg : Form
    {

        // 配置信息。
        private ConfigInfo mConfig;

        // 组件容器。
        private System.ComponentModel.IContainer components = null;

        // 界面控件。
        private Button btn_确定;
        /// <summary>
        /// All three encoding buttons sit directly on the form, so WinForms lets only one of them
        /// be checked at a time.
        /// </summary>
        private RadioButton rBtn_UTF8;
        private RadioButton rBtn_GBK;
        private RadioButton rBtn_GB2312;
        private Label lbl_编码;
        private Panel pnl_说明;
        private Label lbl_说明2;
        private Label lbl_说明1;
        private Label lbl_标题;
        private Label lbl_说明3;
        private Button btn_取消;
        private Label lbl_文件;
        private TextBox txt_文件;
        private Button btn_浏览;

        /// <summary>
        /// 获取配置信息。
        /// </summary>
        public ConfigInfo Config
        {
            get { return mConfig; }
        }

        /// <summary>
        /// 初始化 FrmCfg 类的新实例。
        /// </summary>
        public FrmCfg(ConfigInfo configInfo)
        {
            InitializeComponent();

            // 设置配置信息。
            mConfig = configInfo;
        }

        /// <summary>
        /// 窗口被加载。
        /// </summary>
        /// <param name="sender">事件源。</param>
        /// <param name="e">事件参数。</param>
        private void FrmCfg_Load(object sender, EventArgs e)
        {
            // 设置默认按钮。
            this.AcceptButton = this.btn_确定;

            // 设置默认取消按钮。
            this.CancelButton = this.btn_取消;

            // 添加取消按钮Click事件监听器。
            this.btn_取消.Click += new EventHandler(btn_取消_Click);

            // 添加确定按钮Click事件监听器。
            this.btn_确定.Click += new EventHandler(btn_确定_Click);

            // 添加浏览按钮Click事件监听器。
            this.btn_浏览.Click += new EventHandler(btn_浏览_Click);

            // 设置界面信息。
            this.txt_文件.Text = mConfig.FileName;
            // Checking one radio button unchecks its siblings, so if several flags are true the
            // last one assigned, GBK, wins; if all are false, none is checked.
            this.rBtn_GB2312.Checked = mConfig.GB2312;
            this.rBtn_UTF8.Checked = mConfig.UTF8;
            this.rBtn_GBK.Checked = mConfig.GBK;
        }

        /// <summary>
        /// 浏览按钮被单击。
        /// </summary>
        /// <param name="sender">事件源。</param>
        /// <param name="e">事件参数。</param>
        private void btn_浏览_Click(object sender, EventArgs e)
        {
            // The browse dialog only writes back into the text box; nothing reaches mConfig until
            // OK is clicked.
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "文本文件|*.txt";

            // 获取文件路径。
            string filePath = this.txt_文件.Text.Trim();
            // With an empty box the dialog opens at its default location.
            if (filePath != "")
            {
                // Path calls can throw on malformed text typed into the box; the empty catch drops
                // the preset and opens the dialog with defaults.
                try
                {
                    // 判断文件是否存在。
                    if (System.IO.File.Exists(filePath))
                    {
                        // For an existing file only the bare name is preset; for a missing file
                        // the nearest existing directory is used instead.
                        dialog.FileName = System.IO.Path.GetFileName(filePath);
                    }
                    else
                    {
                        // 获取文件目录。
                        string directoryPath = System.IO.Path.GetDirectoryName(filePath);

                        // 判断目录是否存在。
                        if (System.IO.Directory.Exists(directoryPath))
                        {
                            dialog.InitialDirectory = directoryPath;
                        }
                    }
                }
                catch
                {
                }
            }
            dialog.DefaultExt = ".txt";

            // A cancelled dialog leaves the text box unchanged.
            if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            // 获取文本文件名称。
            this.txt_文件.Text = dialog.FileName;
        }

        /// <summary>
        /// 确定按钮被单击。
        /// </summary>
        /// <param name="sender">事件源。</param>
        /// <param name="e">事件参数。</param>
        private void btn_确定_Click(object sender, EventArgs e)
        {
            // 创建配置信息。
            ConfigInfo configInfo = new ConfigInfo();
            // A fresh ConfigInfo is filled in, so a failed check below leaves the caller's
            // configuration untouched.
            configInfo.FileName = this.txt_文件.Text.Trim();

            // 判断文件存在性。
            if (!System.IO.File.Exists(configInfo.FileName))
            {
                MessageBox.Show("指定的文本文件不存在。", "提示", 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // 判断扩展名。
            if (System.IO.Path.GetExtension(configInfo.FileName).Trim().ToLower() != ".txt")
            {
                // Comparison is case-insensitive, e.g. "Names.TXT" yields ".txt" and passes.
                MessageBox.Show("指定的文件不是文本文件。", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // 获取编码。
            configInfo.GB2312 = this.rBtn_GB2312.Checked;
            // If no encoding button is checked, all three flags end up false, and FrmRun then
            // falls back to UTF-8.
            configInfo.UTF8 = this.rBtn_UTF8.Checked;
            configInfo.GBK = this.rBtn_GBK.Checked;

            // 更新配置信息。
            mConfig = configInfo;

            // 返回。
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// 取消按钮被单击。
        /// </summary>
        /// <param name="sender">事件源。</param>
        /// <param name="e">事件参数。</param>
        private void btn_取消_Click(object sender, EventArgs e)
        {
            // 返回。
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">是否释放托管资源。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer component container when disposing managed resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化界面控件。
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_确定 = new Button();
            this.rBtn_UTF8 = new RadioButton();
            this.rBtn_GBK = new RadioButton();
            this.rBtn_GB2312 = new RadioButton();
            this.lbl_编码 = new Label();
            this.pnl_说明 = new Panel();
            this.lbl_说明3 = new Label();
            this.lbl_标题 = new Label();
            this.lbl_说明2 = new Label();
            this.lbl_说明1 = new Label();
            this.btn_取消 = new Button();
            this.lbl_文件 = new Label();
            this.txt_文件 = new TextBox();
            this.btn_浏览 = new Button();
            this.pnl_说明.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_确定
            // 
            this.btn_确定.Location = new Point(402, 265);
            this.btn_确定.Name = "btn_确定";
            this.btn_确定.Size = new Size(75, 23);
            this.btn_确定.TabIndex = 4;
            this.btn_确定.Text = "确定";
            this.btn_确定.UseVisualStyleBackColor = true;
            // 
            // rBtn_UTF8
            // 
            this.rBtn_UTF8.AutoSize = true;
            this.rBtn_UTF8.Location = new Point(78, 191);
            this.rBtn_UTF8.Name = "rBtn_UTF8";
            this.rBtn_UTF8.Size = new Size(53, 16);
            this.rBtn_UTF8.TabIndex = 0;
            this.rBtn_UTF8.TabStop = true;
            this.rBtn_UTF8.Text = "UTF-8";
            this.rBtn_UTF8.UseVisualStyleBackColor = true;
            // 
            // rBtn_GBK
            // 
            this.rBtn_GBK.AutoSize = true;
            this.rBtn_GBK.Location = new Point(144, 191);
            this.rBtn_GBK.Name = "rBtn_GBK";
            this.rBtn_GBK.Size = new Size(41, 16);
            this.rBtn_GBK.TabIndex = 1;
            this.rBtn_GBK.TabStop = true;
            this.rBtn_GBK.Text = "GBK";
            this.rBtn_GBK.UseVisualStyleBackColor = true;
            // 
            // rBtn_GB2312
            // 
            this.rBtn_GB2312.AutoSize = true;
            this.rBtn_GB2312.Location = new Point(198, 191);
            this.rBtn_GB2312.Name = "rBtn_GB2312";
            this.rBtn_GB2312.Size = new Size(59, 16);
            this.rBtn_GB2312.TabIndex = 2;
            this.rBtn_GB2312.TabStop = true;
            this.rBtn_GB2312.Text = "GB2312";
            this.rBtn_GB2312.UseVisualStyleBackColor = true;
            // 
            // lbl_编码
            // 
            this.lbl_编码.AutoSize = true;
            this.lbl_编码.Location = new Point(20, 193);
            this.lbl_编码.Name = "lbl_编码";
            this.lbl_编码.Size = new Size(53, 12);
            this.lbl_编码.TabIndex = 8;
            this.lbl_编码.Text = "文件编码";
            // 
            // pnl_说明
            // 
            this.pnl_说明.BackColor = Color.White;
            this.pnl_说明.Controls.Add(this.lbl_说明3);
            this.pnl_说明.Controls.Add(this.lbl_标题);
            this.pnl_说明.Controls.Add(this.lbl_说明2);
            this.pnl_说明.Controls.Add(this.lbl_说明1);
            this.pnl_说明.Dock = DockStyle.Top;
            this.pnl_说明.Location = new Point(0, 0);
            this.pnl_说明.Name = "pnl_说明";
            this.pnl_说明.Size = new Size(570, 115);
            this.pnl_说明.TabIndex = 10;
            // 
            // lbl_说明3
            // 
            this.lbl_说明3.AutoSize = true;
            this.lbl_说明3.Location = new Point(51, 87);
            this.lbl_说明3.Name = "lbl_说明3";
            this.lbl_说明3.Size = new Size(347, 12);
            this.lbl_说明3.TabIndex = 13;
            this.lbl_说明3.Text = "3. 请选择与文本文件一致的编码，以免出现乱码。";
            // 
            // lbl_标题
            // 
            this.lbl_标题.AutoSize = true;
            this.lbl_标题.Location = new Point(26, 15);
            this.lbl_标题.Name = "lbl_标题";
            this.lbl_标题.Size = new Size(65, 12);
            this.lbl_标题.TabIndex = 12;
            this.lbl_标题.Text = "功能说明：";
            // 
            // lbl_说明2
            // 
            this.lbl_说明2.AutoSize = true;
            this.lbl_说明2.Location = new Point(51, 62);
            this.lbl_说明2.Name = "lbl_说明2";
            this.lbl_说明2.Size = new Size(497, 12);
            this.lbl_说明2.TabIndex = 11;
            this.lbl_说明2.Text = "2. 文本文件中的名称按顺序对应文件列表中的各个文件。";
            // 
            // lbl_说明1
            // 
            this.lbl_说明1.AutoSize = true;
            this.lbl_说明1.Location = new Point(51, 37);
            this.lbl_说明1.Name = "lbl_说明1";
            this.lbl_说明1.Size = new Size(335, 12);
            this.lbl_说明1.TabIndex = 10;
            this.lbl_说明1.Text = "1. 文本文件中的每一行作为一个名称，空行将被忽略。";
            // 
            // btn_取消
            // 
            this.btn_取消.Location = new Point(483, 265);
            this.btn_取消.Name = "btn_取消";
            this.btn_取消.Size = new Size(75, 23);
            this.btn_取消.TabIndex = 5;
            this.btn_取消.Text = "取消";
            this.btn_取消.UseVisualStyleBackColor = true;
            // 
            // lbl_文件
            // 
            this.lbl_文件.AutoSize = true;
            this.lbl_文件.Location = new Point(20, 153);
            this.lbl_文件.Name = "lbl_文件";
            this.lbl_文件.Size = new Size(53, 12);
            this.lbl_文件.TabIndex = 11;
            this.lbl_文件.Text = "文本文件";
            // 
            // txt_第n列
            // 
            this.txt_文件.Location = new Point(78, 149);
            this.txt_文件.Name = "txt_第n列";
            this.txt_文件.Size = new Size(399, 21);
            this.txt_文件.TabIndex = 12;
            // 
            // btn_浏览
            // 
            this.btn_浏览.Location = new Point(483, 147);
            this.btn_浏览.Name = "btn_浏览";
            this.btn_浏览.Size = new Size(75, 23);
            this.btn_浏览.TabIndex = 13;
            this.btn_浏览.Text = "浏览...";
            this.btn_浏览.UseVisualStyleBackColor = true;
            // 
            // FrmCfg
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(570, 300);
            this.Controls.Add(this.btn_浏览);
            this.Controls.Add(this.txt_文件);
            this.Controls.Add(this.lbl_文件);
            this.Controls.Add(this.btn_取消);
            this.Controls.Add(this.pnl_说明);
            this.Controls.Add(this.lbl_编码);
            this.Controls.Add(this.rBtn_GB2312);
            this.Controls.Add(this.rBtn_GBK);
            this.Controls.Add(this.rBtn_UTF8);
            this.Controls.Add(this.btn_确定);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCfg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "从文本文件导入名称";
            this.Load += new EventHandler(this.FrmCfg_Load);
            this.pnl_说明.ResumeLayout(false);
            this.pnl_说明.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
