/*
 * Lists the function names read from FileButtonNames.xml in the startup folder as checkable items.
 * OK copies the checked names, in list order, into SelectedNames and closes with OK. Cancel closes
 * without touching SelectedNames. A missing file leaves the list empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Spirit.Funcs.ToolButtonsSetting
{
    /// <summary>
    /// 功能列表：从 FileButtonNames.xml 中选择要加到工具栏的功能
    /// </summary>
    public class FrmFuncs : Form
    {
        private List<string> _selectedNames = new List<string>();

        /// <summary>
        /// 选中的功能名称
        /// </summary>
        public List<string> SelectedNames { get { return _selectedNames; } }

        public FrmFuncs()
        {
            InitializeComponent();
            string path = Path.Combine(Application.StartupPath, "FileButtonNames.xml");
            if (File.Exists(path))
            {
                XmlDocument xmlDoc = new XmlDocument();
                // A null XmlResolver keeps the loader from fetching external DTDs or entities
                // while parsing.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(path);
                foreach (XmlNode node in xmlDoc.SelectNodes("/funcs/func"))
                {
                    // Each /funcs/func element adds its trimmed inner text, and repeated names
                    // become separate items.
                    clbFuncs.Items.Add(node.InnerText.Trim());
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            foreach (object item in clbFuncs.CheckedItems)
            {
                _selectedNames.Add((string)item);
            }
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.clbFuncs = new CheckedListBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // clbFuncs
            // 
            this.clbFuncs.CheckOnClick = true;
            this.clbFuncs.Location = new System.Drawing.Point(12, 12);
            this.clbFuncs.Name = "clbFuncs";
            this.clbFuncs.Size = new System.Drawing.Size(260, 420);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(116, 444);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(197, 444);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "取消";
            // 
            // FrmFuncs
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 479);
            this.Controls.Add(this.clbFuncs);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFuncs";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "功能列表（勾选要添加的按钮）";
            this.ResumeLayout(false);
        }

        private CheckedListBox clbFuncs;
        private Button btnOK;
        private Button btnCancel;
    }
}
