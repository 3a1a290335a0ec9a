using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Spirit.Funcs.Backup.Forms;

namespace Spirit.Funcs.Backup;

/// <summary>
/// 备份还原：把文件名备份到文件属性里，以后按备份还原文件名。
/// </summary>
public class FrmMain : Form
{
	private DataTable dataTable;

	private string[] _fileNames;

	private ListView listView;

	private Button btnAdd;

	private Button btnBackup;

	private Button btnRestore;

	private Button btnClear;

	private Button btnClose;

	/// <summary>
	/// 构造方法。
	/// </summary>
	/// <param name="listFileName">每行一个文件路径的列表文件。</param>
	public FrmMain(string listFileName)
	{
		// Accepts both CRLF and LF line endings and drops blank lines.
		_fileNames = File.ReadAllText(listFileName, Encoding.UTF8).Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
		dataTable = new DataTable();
		// 路径1 holds the trimmed path, 路径2 its lower-cased form for duplicate checks, 原始 the name
		// when added, 备份 the stored name, and 备注 any message.
		foreach (string column in new[] { "路径1", "路径2", "原始", "备份", "路径", "备注" })
		{
			dataTable.Columns.Add(column, typeof(string));
		}
		InitializeComponent();
	}

	private void FrmMain_Load(object sender, EventArgs e)
	{
		// The return value is ignored because Submit already shows its own message on failure.
		DSOFileRegistry.Submit();
		AddFiles(_fileNames);
	}

	private void AddFiles(string[] fileNames)
	{
		// An empty list skips the dialog but still refreshes the view.
		if (fileNames.Length > 0)
		{
			new FrmAddFiles(dataTable, fileNames).ShowDialog(this);
		}
		RefreshList();
	}

	private void RefreshList()
	{
		listView.BeginUpdate();
		listView.Items.Clear();
		foreach (DataRow row in dataTable.Rows)
		{
			listView.Items.Add(new ListViewItem(new[] { (string)row["原始"], (string)row["备份"], (string)row["路径1"], (string)row["备注"] }));
		}
		listView.EndUpdate();
	}

	private void BtnAdd_Click(object sender, EventArgs e)
	{
		OpenFileDialog dialog = new OpenFileDialog();
		dialog.Multiselect = true;
		if (dialog.ShowDialog(this) == DialogResult.OK)
		{
			AddFiles(dialog.FileNames);
		}
	}

	private void BtnBackup_Click(object sender, EventArgs e)
	{
		FrmBackup frmBackup = new FrmBackup(dataTable);
		frmBackup.ShowDialog(this);
		RefreshList();
		MessageBox.Show("备份成功 " + frmBackup.Success + " 个，失败 " + frmBackup.Failure + " 个。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
	}

	private void BtnRestore_Click(object sender, EventArgs e)
	{
		new FrmRestore(dataTable).ShowDialog(this);
		RefreshList();
	}

	private void BtnClear_Click(object sender, EventArgs e)
	{
		new FrmClearBackup(dataTable).ShowDialog(this);
		RefreshList();
	}

	private void InitializeComponent()
	{
		this.listView = new System.Windows.Forms.ListView();
		this.btnAdd = new System.Windows.Forms.Button();
		this.btnBackup = new System.Windows.Forms.Button();
		this.btnRestore = new System.Windows.Forms.Button();
		this.btnClear = new System.Windows.Forms.Button();
		this.btnClose = new System.Windows.Forms.Button();
		base.SuspendLayout();
		this.listView.Columns.Add("原始名称", 160);
		this.listView.Columns.Add("备份名称", 160);
		this.listView.Columns.Add("路径", 260);
		this.listView.Columns.Add("备注", 160);
		this.listView.FullRowSelect = true;
		this.listView.Location = new System.Drawing.Point(12, 12);
		this.listView.Name = "listView";
		this.listView.Size = new System.Drawing.Size(760, 360);
		this.listView.TabIndex = 0;
		this.listView.View = System.Windows.Forms.View.Details;
		this.btnAdd.Location = new System.Drawing.Point(12, 384);
		this.btnAdd.Name = "btnAdd";
		this.btnAdd.Size = new System.Drawing.Size(90, 25);
		this.btnAdd.TabIndex = 1;
		this.btnAdd.Text = "添加文件(&A)";
		this.btnAdd.Click += new System.EventHandler(BtnAdd_Click);
		this.btnBackup.Location = new System.Drawing.Point(108, 384);
		this.btnBackup.Name = "btnBackup";
		this.btnBackup.Size = new System.Drawing.Size(90, 25);
		this.btnBackup.TabIndex = 2;
		this.btnBackup.Text = "备份(&B)";
		this.btnBackup.Click += new System.EventHandler(BtnBackup_Click);
		this.btnRestore.Location = new System.Drawing.Point(204, 384);
		this.btnRestore.Name = "btnRestore";
		this.btnRestore.Size = new System.Drawing.Size(90, 25);
		this.btnRestore.TabIndex = 3;
		this.btnRestore.Text = "还原(&R)";
		this.btnRestore.Click += new System.EventHandler(BtnRestore_Click);
		this.btnClear.Location = new System.Drawing.Point(300, 384);
		this.btnClear.Name = "btnClear";
		this.btnClear.Size = new System.Drawing.Size(90, 25);
		this.btnClear.TabIndex = 4;
		this.btnClear.Text = "清除备份(&C)";
		this.btnClear.Click += new System.EventHandler(BtnClear_Click);
		this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnClose.Location = new System.Drawing.Point(682, 384);
		this.btnClose.Name = "btnClose";
		this.btnClose.Size = new System.Drawing.Size(90, 25);
		this.btnClose.TabIndex = 5;
		this.btnClose.Text = "关闭";
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.CancelButton = this.btnClose;
		base.ClientSize = new System.Drawing.Size(784, 421);
		base.Controls.Add(this.listView);
		base.Controls.Add(this.btnAdd);
		base.Controls.Add(this.btnBackup);
		base.Controls.Add(this.btnRestore);
		base.Controls.Add(this.btnClear);
		base.Controls.Add(this.btnClose);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = "FrmMain";
		base.ShowInTaskbar = false;
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "备份还原";
		base.Load += new System.EventHandler(FrmMain_Load);
		base.ResumeLayout(false);
	}
}
