/*
 * Shows a fixed-size contact dialog whose two link labels carry their targets in Tag. One shared
 * click handler opens whichever link was clicked. The single OK button closes the dialog for both
 * Enter and Escape.
 */
using System;
using System.Windows.Forms;
using Spirit.Utils.Common;

namespace Spirit.Funcs.ContactUs
{
    /// <summary>
    /// 联系客服窗口
    /// </summary>
    public class FrmMain : Form
    {
        public FrmMain()
        {
            InitializeComponent();
        }

        private void link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The casts require every control wired to this handler to be a LinkLabel whose
                // Tag holds a string. If the open fails, its message is shown as a warning instead
                // of propagating.
                General.ShellOpen((string)((LinkLabel)sender).Tag);
            }
            catch (Exception ex)
            {
                MsgBoxs.ShowWarning(ex.Message);
            }
        }

        private void InitializeComponent()
        {
            this.labelTip = new Label();
            this.linkMail = new LinkLabel();
            this.linkWebsite = new LinkLabel();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // labelTip
            // 
            this.labelTip.AutoSize = true;
            this.labelTip.Location = new System.Drawing.Point(24, 24);
            this.labelTip.Name = "labelTip";
            this.labelTip.Text = "定制功能、使用中的问题或建议，欢迎联系客服：";
            // 
            // linkMail
            // 
            this.linkMail.AutoSize = true;
            this.linkMail.Location = new System.Drawing.Point(24, 56);
            this.linkMail.Name = "linkMail";
            this.linkMail.Tag = "mailto:contact@tools.example";
            this.linkMail.Text = "邮箱：contact@tools.example";
            this.linkMail.LinkClicked += new LinkLabelLinkClickedEventHandler(this.link_LinkClicked);
            // 
            // linkWebsite
            // 
            this.linkWebsite.AutoSize = true;
            this.linkWebsite.Location = new System.Drawing.Point(24, 84);
            this.linkWebsite.Name = "linkWebsite";
            this.linkWebsite.Tag = "http://tools.example";
            this.linkWebsite.Text = "网站：http://tools.example";
            this.linkWebsite.LinkClicked += new LinkLabelLinkClickedEventHandler(this.link_LinkClicked);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(284, 120);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "确定";
            // 
            // FrmMain
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(384, 160);
            this.Controls.Add(this.labelTip);
            this.Controls.Add(this.linkMail);
            this.Controls.Add(this.linkWebsite);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMain";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "联系客服";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label labelTip;
        private LinkLabel linkMail;
        private LinkLabel linkWebsite;
        private Button btnOK;
    }
}
