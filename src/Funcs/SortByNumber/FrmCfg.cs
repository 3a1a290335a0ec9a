/*
 * A modal settings dialog that edits a ConfigInfo. The constructor stores the caller's object and
 * builds the controls. On Load the four index spinners are limited to 1–255 and every field of the
 * stored object is copied onto the controls. OK reads the controls into a new ConfigInfo, stores
 * it in place of the old one and closes the dialog with DialogResult.OK. If OK is never accepted,
 * Config returns the same instance that was passed in.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Spirit.Utils.Common;

namespace Spirit.Funcs.SortByNumber
{
    public class FrmCfg : Form
    {
        /// <summary>
        /// Holds the caller's object until OK succeeds, then the object built from the controls.
        /// </summary>
        private ConfigInfo _configInfo;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpColumnFor;
        private System.Windows.Forms.RadioButton rdoPreviewColumn;
        private System.Windows.Forms.RadioButton rdoOriginalColumn;
        private System.Windows.Forms.GroupBox grpOrderColumnMethod;
        private System.Windows.Forms.RadioButton rdoBackToFrontDescB;
        private System.Windows.Forms.RadioButton rdoBackToFrontAscB;
        private System.Windows.Forms.RadioButton rdoFrontToBackDescA;
        private System.Windows.Forms.RadioButton rdoFrontToBackAscA;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.NumericUpDown nudBackToFrontDescIndexB;
        private System.Windows.Forms.NumericUpDown nudBackToFrontAscIndexB;
        private System.Windows.Forms.NumericUpDown nudFrontToBackDescIndex;
        private System.Windows.Forms.NumericUpDown nudFrontToBackAscIndex;
        private System.Windows.Forms.Label label2a;
        private System.Windows.Forms.Label label2b;
        private System.Windows.Forms.Label label1a;
        private System.Windows.Forms.Label label1b;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.GroupBox grpAssistantMethod;
        private System.Windows.Forms.CheckBox chkWithThousandth;
        private System.Windows.Forms.CheckBox chkWithDecimal;
        private System.Windows.Forms.CheckBox chkWithMinus;
        private System.Windows.Forms.Label label8c;
        private System.Windows.Forms.Label label8b;
        private System.Windows.Forms.Label label8a;

        public ConfigInfo Config
        {
            get { return _configInfo; }
        }

        /// <summary>
        /// configInfo is only stored here and is read later in Load through ShowConfig, so it must
        /// be non-null by the time the form is shown.
        /// </summary>
        public FrmCfg(ConfigInfo configInfo)
        {
            _configInfo = configInfo;

            InitializeComponent();
        }
        
        /// <summary>
        /// The range is set before ShowConfig because NumericUpDown.Value throws
        /// ArgumentOutOfRangeException outside Minimum..Maximum. With the default range of 0–100, a
        /// stored index of 150 would throw, while 0 or 256 still throws under 1–255.
        /// </summary>
        private void FrmCfg_Load(object sender, EventArgs e)
        {
            CancelButton = btnCancel;
            AcceptButton = btnOK;

            nudFrontToBackAscIndex.Minimum = 1;
            nudFrontToBackDescIndex.Minimum = 1;
            nudBackToFrontAscIndexB.Minimum = 1;
            nudBackToFrontDescIndexB.Minimum = 1;
            nudFrontToBackAscIndex.Maximum = 255;
            nudFrontToBackDescIndex.Maximum = 255;
            nudBackToFrontAscIndexB.Maximum = 255;
            nudBackToFrontDescIndexB.Maximum = 255;

            ShowConfig(_configInfo);
        }
        
        /// <summary>
        /// Radio buttons in one group box exclude each other, so a true flag unchecks its siblings.
        /// If two of the four order flags are true, the one assigned later stays checked. If all
        /// four are false, none is checked.
        /// </summary>
        private void ShowConfig(ConfigInfo config)
        {
            rdoOriginalColumn.Checked = config.OriginalColumn;
            rdoPreviewColumn.Checked = config.PreviewColumn;
            nudFrontToBackAscIndex.Value = config.FrontToBackAscIndex;
            nudFrontToBackDescIndex.Value = config.FrontToBackDescIndex;
            nudBackToFrontAscIndexB.Value = config.BackToFrontAscIndex;
            nudBackToFrontDescIndexB.Value = config.BackToFrontDescIndex;

            rdoFrontToBackAscA.Checked = config.FrontToBackAsc;
            rdoFrontToBackDescA.Checked = config.FrontToBackDesc;
            rdoBackToFrontAscB.Checked = config.BackToFrontAsc;
            rdoBackToFrontDescB.Checked = config.BackToFrontDesc;
            chkWithMinus.Checked = config.WithMinus;
            chkWithDecimal.Checked = config.WithDecimal;
            chkWithThousandth.Checked = config.WithThousandth;
        }
        
        /// <summary>
        /// A new object is built rather than editing _configInfo, so the caller's instance is not
        /// changed by this dialog. Any text put in message makes btnOK_Click show it as a warning
        /// and keep the dialog open.
        /// </summary>
        protected Object getNewConfig(ref string message)
        {
            ConfigInfo config = new ConfigInfo();
            config.OriginalColumn = rdoOriginalColumn.Checked;
            config.PreviewColumn = rdoPreviewColumn.Checked;
            config.FrontToBackAscIndex = Convert.ToInt32(nudFrontToBackAscIndex.Value);
            config.FrontToBackDescIndex = Convert.ToInt32(nudFrontToBackDescIndex.Value);
            config.BackToFrontAscIndex = Convert.ToInt32(nudBackToFrontAscIndexB.Value);
            config.BackToFrontDescIndex = Convert.ToInt32(nudBackToFrontDescIndexB.Value);
            config.FrontToBackAsc = rdoFrontToBackAscA.Checked;
            config.FrontToBackDesc = rdoFrontToBackDescA.Checked;
            config.BackToFrontAsc = rdoBackToFrontAscB.Checked;
            config.BackToFrontDesc = rdoBackToFrontDescB.Checked;
            config.WithMinus = chkWithMinus.Checked;
            config.WithDecimal = chkWithDecimal.Checked;
            config.WithThousandth = chkWithThousandth.Checked;

            return config;
        }
        
        /// <summary>
        /// Assigning DialogResult on a modal form closes it. The early return leaves the form open
        /// with the user's edits still in the controls.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string message = string.Empty;
            var result = getNewConfig(ref message);
            if (!string.IsNullOrEmpty(message))
            {
                MsgBoxs.ShowWarning(message);
                return;
            }
            _configInfo = result as ConfigInfo;
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// components owns errorProvider1, so disposing it here releases that provider along with
        /// the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only two handlers are wired here, btnOK's Click and the form's Load. The group boxes and
        /// numeric spinners keep layout and initialization suspended until all their children are
        /// added and configured.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resource = new System.ComponentModel.ComponentResourceManager(typeof(FrmCfg));
            this.grpColumnFor = new System.Windows.Forms.GroupBox();
            this.rdoPreviewColumn = new System.Windows.Forms.RadioButton();
            this.rdoOriginalColumn = new System.Windows.Forms.RadioButton();
            this.grpOrderColumnMethod = new System.Windows.Forms.GroupBox();
            this.nudBackToFrontDescIndexB = new System.Windows.Forms.NumericUpDown();
            this.nudBackToFrontAscIndexB = new System.Windows.Forms.NumericUpDown();
            this.nudFrontToBackDescIndex = new System.Windows.Forms.NumericUpDown();
            this.nudFrontToBackAscIndex = new System.Windows.Forms.NumericUpDown();
            this.label2a = new System.Windows.Forms.Label();
            this.label2b = new System.Windows.Forms.Label();
            this.label1a = new System.Windows.Forms.Label();
            this.label1b = new System.Windows.Forms.Label();
            this.rdoBackToFrontDescB = new System.Windows.Forms.RadioButton();
            this.rdoBackToFrontAscB = new System.Windows.Forms.RadioButton();
            this.rdoFrontToBackDescA = new System.Windows.Forms.RadioButton();
            this.rdoFrontToBackAscA = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.grpAssistantMethod = new System.Windows.Forms.GroupBox();
            this.label8c = new System.Windows.Forms.Label();
            this.label8b = new System.Windows.Forms.Label();
            this.label8a = new System.Windows.Forms.Label();
            this.chkWithThousandth = new System.Windows.Forms.CheckBox();
            this.chkWithDecimal = new System.Windows.Forms.CheckBox();
            this.chkWithMinus = new System.Windows.Forms.CheckBox();
            this.grpColumnFor.SuspendLayout();
            this.grpOrderColumnMethod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBackToFrontDescIndexB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBackToFrontAscIndexB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFrontToBackDescIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFrontToBackAscIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.grpAssistantMethod.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpColumnFor
            // 
            this.grpColumnFor.Controls.Add(this.rdoPreviewColumn);
            this.grpColumnFor.Controls.Add(this.rdoOriginalColumn);
            this.grpColumnFor.Location = new System.Drawing.Point(28, 62);
            this.grpColumnFor.Name = "grpColumnFor";
            this.grpColumnFor.Size = new System.Drawing.Size(418, 74);
            this.grpColumnFor.TabIndex = 18;
            this.grpColumnFor.TabStop = false;
            this.grpColumnFor.Text = "存储为序号的列";
            // 
            // rdoPreviewColumn
            // 
            this.rdoPreviewColumn.AutoSize = true;
            this.rdoPreviewColumn.Location = new System.Drawing.Point(224, 36);
            this.rdoPreviewColumn.Name = "rdoPreviewColumn";
            this.rdoPreviewColumn.Size = new System.Drawing.Size(81, 18);
            this.rdoPreviewColumn.TabIndex = 17;
            this.rdoPreviewColumn.TabStop = true;
            this.rdoPreviewColumn.Text = "预览列(&P)";
            this.rdoPreviewColumn.UseVisualStyleBackColor = true;
            // 
            // rdoOriginalColumn
            // 
            this.rdoOriginalColumn.AutoSize = true;
            this.rdoOriginalColumn.Location = new System.Drawing.Point(69, 36);
            this.rdoOriginalColumn.Name = "rdoOriginalColumn";
            this.rdoOriginalColumn.Size = new System.Drawing.Size(81, 18);
            this.rdoOriginalColumn.TabIndex = 16;
            this.rdoOriginalColumn.TabStop = true;
            this.rdoOriginalColumn.Text = "内容列(&B)";
            this.rdoOriginalColumn.UseVisualStyleBackColor = true;
            // 
            // grpOrderColumnMethod
            // 
            this.grpOrderColumnMethod.Controls.Add(this.nudBackToFrontDescIndexB);
            this.grpOrderColumnMethod.Controls.Add(this.nudBackToFrontAscIndexB);
            this.grpOrderColumnMethod.Controls.Add(this.nudFrontToBackDescIndex);
            this.grpOrderColumnMethod.Controls.Add(this.nudFrontToBackAscIndex);
            this.grpOrderColumnMethod.Controls.Add(this.label2a);
            this.grpOrderColumnMethod.Controls.Add(this.label2b);
            this.grpOrderColumnMethod.Controls.Add(this.label1a);
            this.grpOrderColumnMethod.Controls.Add(this.label1b);
            this.grpOrderColumnMethod.Controls.Add(this.rdoBackToFrontDescB);
            this.grpOrderColumnMethod.Controls.Add(this.rdoBackToFrontAscB);
            this.grpOrderColumnMethod.Controls.Add(this.rdoFrontToBackDescA);
            this.grpOrderColumnMethod.Controls.Add(this.rdoFrontToBackAscA);
            this.grpOrderColumnMethod.Location = new System.Drawing.Point(28, 150);
            this.grpOrderColumnMethod.Name = "grpOrderColumnMethod";
            this.grpOrderColumnMethod.Size = new System.Drawing.Size(418, 198);
            this.grpOrderColumnMethod.TabIndex = 19;
            this.grpOrderColumnMethod.TabStop = false;
            this.grpOrderColumnMethod.Text = "排序方法";
            // 
            // nudBackToFrontDescIndexB
            // 
            this.nudBackToFrontDescIndexB.Location = new System.Drawing.Point(162, 159);
            this.nudBackToFrontDescIndexB.Name = "nudBackToFrontDescIndexB";
            this.nudBackToFrontDescIndexB.Size = new System.Drawing.Size(54, 23);
            this.nudBackToFrontDescIndexB.TabIndex = 31;
            this.nudBackToFrontDescIndexB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nudBackToFrontAscIndexB
            // 
            this.nudBackToFrontAscIndexB.Location = new System.Drawing.Point(162, 121);
            this.nudBackToFrontAscIndexB.Name = "nudBackToFrontAscIndexB";
            this.nudBackToFrontAscIndexB.Size = new System.Drawing.Size(54, 23);
            this.nudBackToFrontAscIndexB.TabIndex = 30;
            this.nudBackToFrontAscIndexB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nudFrontToBackDescIndex
            // 
            this.nudFrontToBackDescIndex.Location = new System.Drawing.Point(162, 66);
            this.nudFrontToBackDescIndex.Name = "nudFrontToBackDescIndex";
            this.nudFrontToBackDescIndex.Size = new System.Drawing.Size(54, 23);
            this.nudFrontToBackDescIndex.TabIndex = 29;
            this.nudFrontToBackDescIndex.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nudFrontToBackAscIndex
            // 
            this.nudFrontToBackAscIndex.Location = new System.Drawing.Point(162, 29);
            this.nudFrontToBackAscIndex.Name = "nudFrontToBackAscIndex";
            this.nudFrontToBackAscIndex.Size = new System.Drawing.Size(54, 23);
            this.nudFrontToBackAscIndex.TabIndex = 28;
            this.nudFrontToBackAscIndex.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2a
            // 
            this.label2a.AutoSize = true;
            this.label2a.Location = new System.Drawing.Point(219, 127);
            this.label2a.Name = "label2a";
            this.label2a.Size = new System.Drawing.Size(140, 14);
            this.label2a.TabIndex = 27;
            this.label2a.Text = "个数字";
            // 
            // label2b
            // 
            this.label2b.AutoSize = true;
            this.label2b.Location = new System.Drawing.Point(219, 165);
            this.label2b.Name = "label2b";
            this.label2b.Size = new System.Drawing.Size(133, 14);
            this.label2b.TabIndex = 26;
            this.label2b.Text = "个数字";
            // 
            // label1a
            // 
            this.label1a.AutoSize = true;
            this.label1a.Location = new System.Drawing.Point(219, 35);
            this.label1a.Name = "label1a";
            this.label1a.Size = new System.Drawing.Size(140, 14);
            this.label1a.TabIndex = 25;
            this.label1a.Text = "个数字";
            // 
            // label1b
            // 
            this.label1b.AutoSize = true;
            this.label1b.Location = new System.Drawing.Point(219, 71);
            this.label1b.Name = "label1b";
            this.label1b.Size = new System.Drawing.Size(133, 14);
            this.label1b.TabIndex = 21;
            this.label1b.Text = "个数字";
            // 
            // rdoBackToFrontDescB
            // 
            this.rdoBackToFrontDescB.AutoSize = true;
            this.rdoBackToFrontDescB.Location = new System.Drawing.Point(37, 161);
            this.rdoBackToFrontDescB.Name = "rdoBackToFrontDescB";
            this.rdoBackToFrontDescB.Size = new System.Drawing.Size(123, 18);
            this.rdoBackToFrontDescB.TabIndex = 19;
            this.rdoBackToFrontDescB.TabStop = true;
            this.rdoBackToFrontDescB.Text = "降序，倒数第(&Z)";
            this.rdoBackToFrontDescB.UseVisualStyleBackColor = true;
            // 
            // rdoBackToFrontAscB
            // 
            this.rdoBackToFrontAscB.AutoSize = true;
            this.rdoBackToFrontAscB.Location = new System.Drawing.Point(37, 124);
            this.rdoBackToFrontAscB.Name = "rdoBackToFrontAscB";
            this.rdoBackToFrontAscB.Size = new System.Drawing.Size(123, 18);
            this.rdoBackToFrontAscB.TabIndex = 18;
            this.rdoBackToFrontAscB.TabStop = true;
            this.rdoBackToFrontAscB.Text = "升序，倒数第(&S)";
            this.rdoBackToFrontAscB.UseVisualStyleBackColor = true;
            // 
            // rdoFrontToBackDescA
            // 
            this.rdoFrontToBackDescA.AutoSize = true;
            this.rdoFrontToBackDescA.Location = new System.Drawing.Point(37, 69);
            this.rdoFrontToBackDescA.Name = "rdoFrontToBackDescA";
            this.rdoFrontToBackDescA.Size = new System.Drawing.Size(123, 18);
            this.rdoFrontToBackDescA.TabIndex = 17;
            this.rdoFrontToBackDescA.TabStop = true;
            this.rdoFrontToBackDescA.Text = "降序，正数第(&M)";
            this.rdoFrontToBackDescA.UseVisualStyleBackColor = true;
            // 
            // rdoFrontToBackAscA
            // 
            this.rdoFrontToBackAscA.AutoSize = true;
            this.rdoFrontToBackAscA.Location = new System.Drawing.Point(37, 32);
            this.rdoFrontToBackAscA.Name = "rdoFrontToBackAscA";
            this.rdoFrontToBackAscA.Size = new System.Drawing.Size(123, 18);
            this.rdoFrontToBackAscA.TabIndex = 16;
            this.rdoFrontToBackAscA.TabStop = true;
            this.rdoFrontToBackAscA.Text = "升序，正数第(&A)";
            this.rdoFrontToBackAscA.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(264, 520);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(87, 25);
            this.btnOK.TabIndex = 20;
            this.btnOK.Text = "确定(&O)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(359, 520);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 25);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // grpAssistantMethod
            // 
            this.grpAssistantMethod.Controls.Add(this.label8c);
            this.grpAssistantMethod.Controls.Add(this.label8b);
            this.grpAssistantMethod.Controls.Add(this.label8a);
            this.grpAssistantMethod.Controls.Add(this.chkWithThousandth);
            this.grpAssistantMethod.Controls.Add(this.chkWithDecimal);
            this.grpAssistantMethod.Controls.Add(this.chkWithMinus);
            this.grpAssistantMethod.Location = new System.Drawing.Point(28, 362);
            this.grpAssistantMethod.Name = "grpAssistantMethod";
            this.grpAssistantMethod.Size = new System.Drawing.Size(418, 138);
            this.grpAssistantMethod.TabIndex = 45;
            this.grpAssistantMethod.TabStop = false;
            this.grpAssistantMethod.Text = "辅助方法";
            // 
            // label8c
            // 
            this.label8c.AutoSize = true;
            this.label8c.Location = new System.Drawing.Point(152, 100);
            this.label8c.Name = "label8c";
            this.label8c.Size = new System.Drawing.Size(42, 14);
            this.label8c.TabIndex = 50;
            this.label8c.Text = "再次";
            // 
            // label8b
            // 
            this.label8b.AutoSize = true;
            this.label8b.Location = new System.Drawing.Point(152, 71);
            this.label8b.Name = "label8b";
            this.label8b.Size = new System.Drawing.Size(49, 14);
            this.label8b.TabIndex = 49;
            this.label8b.Text = "排序后";
            // 
            // label8a
            // 
            this.label8a.AutoSize = true;
            this.label8a.Location = new System.Drawing.Point(152, 42);
            this.label8a.Name = "label8a";
            this.label8a.Size = new System.Drawing.Size(49, 14);
            this.label8a.TabIndex = 48;
            this.label8a.Text = "写入前";
            // 
            // chkWithThousandth
            // 
            this.chkWithThousandth.AutoSize = true;
            this.chkWithThousandth.Location = new System.Drawing.Point(30, 98);
            this.chkWithThousandth.Name = "chkWithThousandth";
            this.chkWithThousandth.Size = new System.Drawing.Size(110, 18);
            this.chkWithThousandth.TabIndex = 47;
            this.chkWithThousandth.Text = "使用千分位(&T)";
            this.chkWithThousandth.UseVisualStyleBackColor = true;
            // 
            // chkWithDecimal
            // 
            this.chkWithDecimal.AutoSize = true;
            this.chkWithDecimal.Location = new System.Drawing.Point(30, 69);
            this.chkWithDecimal.Name = "chkWithDecimal";
            this.chkWithDecimal.Size = new System.Drawing.Size(96, 18);
            this.chkWithDecimal.TabIndex = 46;
            this.chkWithDecimal.Text = "使用小数(&D)";
            this.chkWithDecimal.UseVisualStyleBackColor = true;
            // 
            // chkWithMinus
            // 
            this.chkWithMinus.AutoSize = true;
            this.chkWithMinus.Location = new System.Drawing.Point(30, 40);
            this.chkWithMinus.Name = "chkWithMinus";
            this.chkWithMinus.Size = new System.Drawing.Size(96, 18);
            this.chkWithMinus.TabIndex = 45;
            this.chkWithMinus.Text = "使用负数(&I)";
            this.chkWithMinus.UseVisualStyleBackColor = true;
            // 
            // FrmOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(458, 558);
            this.Controls.Add(this.grpAssistantMethod);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpOrderColumnMethod);
            this.Controls.Add(this.grpColumnFor);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resource.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOption";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数字顺序精灵 v1.00 - 选项设置";
            this.Load += new System.EventHandler(this.FrmCfg_Load);
            this.Controls.SetChildIndex(this.grpColumnFor, 0);
            this.Controls.SetChildIndex(this.grpOrderColumnMethod, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.grpAssistantMethod, 0);
            this.grpColumnFor.ResumeLayout(false);
            this.grpColumnFor.PerformLayout();
            this.grpOrderColumnMethod.ResumeLayout(false);
            this.grpOrderColumnMethod.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBackToFrontDescIndexB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBackToFrontAscIndexB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFrontToBackDescIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFrontToBackAscIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.grpAssistantMethod.ResumeLayout(false);
            this.grpAssistantMethod.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
