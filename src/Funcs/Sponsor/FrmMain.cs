/*
 * Shows a fixed-size window whose only content is a background image from its resources, zoomed to
 * fit. InitializeComponent wires the Load handler, which sets the icon and title. It then hooks
 * KeyDown so that Escape closes the form with Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Spirit.Funcs.Sponsor
{
    public class FrmMain : Form
    {
        public FrmMain()
        {
            InitializeComponent();
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            Spirit.Utils.Common.FormIconHelper.Set(this, "退款");
            // Replaces the title that InitializeComponent set.
            Text = "捐赠赞助支持本软件";
            // KeyPreview lets the form see keys before any child control does, so Escape works
            // wherever focus is.
            KeyPreview = true;
            KeyDown += new KeyEventHandler(FrmMain_KeyDown);
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmMain));
            SuspendLayout();
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
            BackgroundImageLayout = ImageLayout.Zoom;
            ClientSize = new System.Drawing.Size(455, 454);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = StringTable.Get(3882);
            Padding = new Padding(10);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "【捐赠赞助】";
            Load += new EventHandler(FrmMain_Load);
            ResumeLayout(false);
        }

        private void FrmMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // On a form shown with ShowDialog, setting DialogResult closes it.
                DialogResult = DialogResult.Cancel;
            }
        }

        private IContainer components;
    }
}
