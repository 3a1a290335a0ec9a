using System;
using System.IO;
using System.Windows.Forms;

namespace Spirit.Funcs.DragNamesByOrder
{
    /// <summary>
    /// 拖入文件或文件夹，调整顺序后按此顺序添加到列表
    /// </summary>
    public class FrmMain : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private ListBox lstNames;
        private Button btnAdd;
        private Button btnUp;
        private Button btnDown;
        private Button btnDelete;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// 排好顺序的路径
        /// </summary>
        public string[] Names
        {
            get
            {
                // Copies the items in their current list order into a new array; an empty list
                // gives an empty array.
                string[] names = new string[lstNames.Items.Count];
                lstNames.Items.CopyTo(names, 0);
                return names;
            }
        }

        public FrmMain()
        {
            InitializeComponent();
        }

        private void lstNames_DragEnter(object sender, DragEventArgs e)
        {
            // Only file-drop data is accepted; anything else shows the no-drop cursor.
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void lstNames_DragDrop(object sender, DragEventArgs e)
        {
            addNames((string[])e.Data.GetData(DataFormats.FileDrop));
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            using OpenFileDialog dialog = new OpenFileDialog();
            // The dialog picks files only; folders can be added only by dragging.
            dialog.Multiselect = true;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                addNames(dialog.FileNames);
            }
        }

        /// <summary>
        /// Keeps the incoming order. Paths already listed are skipped by exact string comparison,
        /// so entries differing only in letter case are both added. Paths that no longer exist are
        /// dropped without notice.
        /// </summary>
        private void addNames(string[] paths)
        {
            foreach (string path in paths)
            {
                if (!lstNames.Items.Contains(path) && (File.Exists(path) || Directory.Exists(path)))
                {
                    lstNames.Items.Add(path);
                }
            }
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            move(-1);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            move(1);
        }

        private void move(int step)
        {
            int index = lstNames.SelectedIndex;
            // Ignores having no selection and moves past either end. With 3 items, index 2 and
            // step +1 gives 3, so nothing happens.
            if (index < 0 || index + step < 0 || index + step >= lstNames.Items.Count)
            {
                return;
            }
            object item = lstNames.Items[index];
            // Removing before inserting at index + step lands the item one place over in both
            // directions: index 1 with step +1 in 3 items ends at 2.
            lstNames.Items.RemoveAt(index);
            lstNames.Items.Insert(index + step, item);
            // Reselecting keeps repeated clicks moving the same item.
            lstNames.SelectedIndex = index + step;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected.
            if (lstNames.SelectedIndex >= 0)
            {
                lstNames.Items.RemoveAt(lstNames.SelectedIndex);
            }
        }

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
            this.label1 = new System.Windows.Forms.Label();
            this.lstNames = new System.Windows.Forms.ListBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Text = "把文件或文件夹拖到下面，排好顺序后点“确定”，按此顺序添加到列表。";
            // 
            // lstNames
            // 
            this.lstNames.AllowDrop = true;
            this.lstNames.HorizontalScrollbar = true;
            this.lstNames.Location = new System.Drawing.Point(12, 36);
            this.lstNames.Name = "lstNames";
            this.lstNames.Size = new System.Drawing.Size(420, 260);
            this.lstNames.TabIndex = 0;
            this.lstNames.DragEnter += new System.Windows.Forms.DragEventHandler(this.lstNames_DragEnter);
            this.lstNames.DragDrop += new System.Windows.Forms.DragEventHandler(this.lstNames_DragDrop);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(444, 36);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "添加文件";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(444, 68);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(75, 23);
            this.btnUp.TabIndex = 2;
            this.btnUp.Text = "上移";
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(444, 100);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(75, 23);
            this.btnDown.TabIndex = 3;
            this.btnDown.Text = "下移";
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(444, 132);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(363, 308);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "确定";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(444, 308);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消";
            // 
            // FrmMain
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(531, 343);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lstNames);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMain";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "指定顺序添加名称";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
