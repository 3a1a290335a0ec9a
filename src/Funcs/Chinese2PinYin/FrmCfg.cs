/*
 * Dialog that edits a ConfigInfo in place. On load it copies each flag into its radio button or
 * checkbox, OK writes the control states back into the same object and closes with OK, and Cancel
 * closes without touching it. The caller reads the result through Config, which is the very
 * instance it passed in. The progress bar and wait label are placed on the form but not updated by
 * this class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Spirit.Utils.Common;

namespace Spirit.Funcs.Chinese2PinYin
{
    public class FrmCfg : Form
    {

        private ConfigInfo _configInfo;

        public ConfigInfo Config => _configInfo;

        public FrmCfg(ConfigInfo configInfo)
        {
            InitializeComponent();

            // Keeps the caller's reference rather than a copy, so pressing OK changes the object
            // the caller already holds.
            _configInfo = configInfo;
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            // AcceptButton and CancelButton let Enter and Escape click these buttons; their Click
            // handlers are attached here on load.
            this.AcceptButton = buttonOK;
            this.CancelButton = buttonCancel;
            buttonOK.Click += OnButtonOKClick;
            buttonCancel.Click += OnButtonCancelClick;

            // The five radios share the form as parent and so act as one group: if several flags
            // are true, the one set checked last stays checked, and if none are true, no radio
            // starts checked.
            radioAllLower.Checked = _configInfo.AllLower;
            radioAllUpper.Checked = _configInfo.AllUpper;
            radioCamelStyle.Checked = _configInfo.CamelStyle;
            radioFirstLower.Checked = _configInfo.FirstLower;
            radioFirstUpper.Checked = _configInfo.FirstUpper;
            checkSeparateWithSpace.Checked = _configInfo.SeparateWithSpace;
        }
        private void OnButtonOKClick(object sender, EventArgs e)
        {
            // Every style flag is rewritten, so at most one ends up true; with no radio selected
            // all five are false and FrmRun falls through to the FirstLower conversion.
            _configInfo.AllLower = radioAllLower.Checked;
            _configInfo.AllUpper = radioAllUpper.Checked;
            _configInfo.FirstLower = radioFirstLower.Checked;
            _configInfo.FirstUpper = radioFirstUpper.Checked;
            _configInfo.CamelStyle = radioCamelStyle.Checked;

            _configInfo.SeparateWithSpace = checkSeparateWithSpace.Checked;

            // Setting DialogResult on a modal form closes it and makes ShowDialog return this
            // value.
            this.DialogResult = DialogResult.OK;
        }

        private void OnButtonCancelClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #region Visual 

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            radioAllUpper = new System.Windows.Forms.RadioButton();
            radioAllLower = new System.Windows.Forms.RadioButton();
            radioCamelStyle = new System.Windows.Forms.RadioButton();
            buttonOK = new System.Windows.Forms.Button();
            buttonCancel = new System.Windows.Forms.Button();
            progressBar1 = new System.Windows.Forms.ProgressBar();
            labelExample = new System.Windows.Forms.Label();
            labelWait = new System.Windows.Forms.Label();

            radioFirstUpper = new System.Windows.Forms.RadioButton();
            radioFirstLower = new System.Windows.Forms.RadioButton();
            checkSeparateWithSpace = new System.Windows.Forms.CheckBox();

            this.SuspendLayout();

            // 
            // radioAllUpper
            // 
            radioAllUpper.AutoSize = true;
            radioAllUpper.Location = new System.Drawing.Point(59, 101);
            radioAllUpper.Name = "radioAllUpper";
            radioAllUpper.Size = new System.Drawing.Size(130, 18);
            radioAllUpper.TabIndex = 2;
            radioAllUpper.TabStop = true;
            radioAllUpper.Text = "大写字母(U,ORD,PE...)";
            radioAllUpper.UseVisualStyleBackColor = true;
            // 
            // radioAllLower
            // 
            radioAllLower.AutoSize = true;
            radioAllLower.Location = new System.Drawing.Point(59, 72);
            radioAllLower.Name = "radioAllLower";
            radioAllLower.Size = new System.Drawing.Size(130, 18);
            radioAllLower.TabIndex = 3;
            radioAllLower.TabStop = true;
            radioAllLower.Text = "全部小写(u,ord,pe...)";
            radioAllLower.UseVisualStyleBackColor = true;
            // 
            // radioCamelStyle
            // 
            radioCamelStyle.AutoSize = true;
            radioCamelStyle.Location = new System.Drawing.Point(59, 130);
            radioCamelStyle.Name = "radioCamelStyle";
            radioCamelStyle.Size = new System.Drawing.Size(158, 18);
            radioCamelStyle.TabIndex = 4;
            radioCamelStyle.TabStop = true;
            radioCamelStyle.Text = "惯用变量(u,nIyN,pE...)";
            radioCamelStyle.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            buttonOK.Location = new System.Drawing.Point(467, 265);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(87, 25);
            buttonOK.TabIndex = 6;
            buttonOK.Text = "确定(&O)";
            buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            buttonCancel.Location = new System.Drawing.Point(561, 265);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(87, 25);
            buttonCancel.TabIndex = 7;
            buttonCancel.Text = "取消(&C)";
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // progressBar1
            // 
            progressBar1.Location = new System.Drawing.Point(59, 231);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new System.Drawing.Size(589, 20);
            progressBar1.TabIndex = 8;
            // 
            // labelExample
            // 
            labelExample.AutoSize = true;
            labelExample.Location = new System.Drawing.Point(17, 74);
            labelExample.Name = "labelExample";
            labelExample.Size = new System.Drawing.Size(35, 14);
            labelExample.TabIndex = 9;
            labelExample.Text = "示例：";
            // 
            // labelWait
            // 
            labelWait.AutoSize = true;
            labelWait.Location = new System.Drawing.Point(57, 271);
            labelWait.Name = "labelWait";
            labelWait.Size = new System.Drawing.Size(378, 14);
            labelWait.TabIndex = 0;
            labelWait.Text = "请等待,处理数据量大时可能需花较长时间,处理大量数据时请耐心等待......";
            // 
            // radioFirstUpper
            // 
            radioFirstUpper.AutoSize = true;
            radioFirstUpper.Location = new System.Drawing.Point(59, 159);
            radioFirstUpper.Name = "radioFirstUpper";
            radioFirstUpper.Size = new System.Drawing.Size(144, 18);
            radioFirstUpper.TabIndex = 11;
            radioFirstUpper.TabStop = true;
            radioFirstUpper.Text = "渐用变量(U,ordE,peE...)";
            radioFirstUpper.UseVisualStyleBackColor = true;
            // 
            // radioFirstLower
            // 
            radioFirstLower.AutoSize = true;
            radioFirstLower.Location = new System.Drawing.Point(59, 189);
            radioFirstLower.Name = "radioFirstLower";
            radioFirstLower.Size = new System.Drawing.Size(144, 18);
            radioFirstLower.TabIndex = 12;
            radioFirstLower.TabStop = true;
            radioFirstLower.Text = "首拼小写(u,orD,peO...)";
            radioFirstLower.UseVisualStyleBackColor = true;
            // 
            // checkSeparateWithSpace
            // 
            checkSeparateWithSpace.AutoSize = true;
            checkSeparateWithSpace.Location = new System.Drawing.Point(325, 73);
            checkSeparateWithSpace.Name = "checkSeparateWithSpace";
            checkSeparateWithSpace.Size = new System.Drawing.Size(96, 18);
            checkSeparateWithSpace.TabIndex = 5;
            checkSeparateWithSpace.Text = "空格分词";
            checkSeparateWithSpace.UseVisualStyleBackColor = true;
            // 
            // FrmCfg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(670, 312);


            this.Controls.Add(labelWait);
            
            this.Controls.Add(radioFirstLower);
            this.Controls.Add(radioFirstUpper);

            this.Controls.Add(labelExample);
            this.Controls.Add(progressBar1);
            this.Controls.Add(buttonCancel);
            this.Controls.Add(buttonOK);

            this.Controls.Add(checkSeparateWithSpace);
            
            this.Controls.Add(radioCamelStyle);
            this.Controls.Add(radioAllLower);
            this.Controls.Add(radioAllUpper);
            
            this.Font = new System.Drawing.Font("宋体", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCfg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.Load += new System.EventHandler(this.OnFormLoad);

            this.Controls.SetChildIndex(this.radioAllUpper, 0);
            this.Controls.SetChildIndex(this.radioAllLower, 0);
            this.Controls.SetChildIndex(this.radioCamelStyle, 0);
            this.Controls.SetChildIndex(this.checkSeparateWithSpace, 0);
            this.Controls.SetChildIndex(this.buttonOK, 0);
            this.Controls.SetChildIndex(this.buttonCancel, 0);
            this.Controls.SetChildIndex(this.progressBar1, 0);
            this.Controls.SetChildIndex(this.labelExample, 0);
            this.Controls.SetChildIndex(this.radioFirstUpper, 0);
            this.Controls.SetChildIndex(this.radioFirstLower, 0);
            this.Controls.SetChildIndex(this.labelWait, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private IContainer components;
        private System.Windows.Forms.RadioButton radioAllUpper;
        private System.Windows.Forms.RadioButton radioAllLower;
        private System.Windows.Forms.RadioButton radioCamelStyle;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label labelExample;
        private System.Windows.Forms.Label labelWait;
        private System.Windows.Forms.RadioButton radioFirstUpper;
        private System.Windows.Forms.RadioButton radioFirstLower;
        private System.Windows.Forms.CheckBox checkSeparateWithSpace;
    }

}
