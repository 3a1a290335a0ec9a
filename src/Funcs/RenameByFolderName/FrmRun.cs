using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Spirit.Model;
using Spirit.Utils.Common;

namespace Spirit.Funcs.RenameByFolderName;

/// <summary>
/// 用所在文件夹名称中与正则表达式匹配的子串替换文件名（文件保留扩展名）
/// </summary>
public class FrmRun : Form
{
    private readonly DataTable _dataTable;
    private readonly ConfigInfo _configInfo;
    private Thread _thread;
    private IContainer components;
    private ProgressBar progressBar;

    public DataTable NewDataTable { get; private set; }

    public FrmRun(DataTable dataTable, ConfigInfo configInfo)
    {
        _dataTable = dataTable;
        _configInfo = configInfo;

        InitializeComponent();
    }

    private void FrmRun_Load(object sender, EventArgs e)
    {
        this.FormClosing += FrmRun_FormClosing;
        _thread = new Thread(DoRun);
        // Posted so the worker starts after Load returns; its Invoke calls need the form's handle.
        BeginInvoke((MethodInvoker)delegate { _thread.Start(); });
    }

    private void FrmRun_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Abort raises ThreadAbortException in DoRun; Join waits for it to unwind before the form
        // closes.
        if (_thread != null && _thread.IsAlive && _thread != Thread.CurrentThread)
        {
            _thread.Abort();
            _thread.Join();
        }
    }

    private void DoRun()
    {
        DialogResult dialogResult = DialogResult.OK;
        try
        {
            Invoke((MethodInvoker)delegate { this.Cursor = Cursors.WaitCursor; });
            Regex regex = new Regex(_configInfo.Pattern);
            bool isFile = _dataTable.GetRenameType() == RenameType.File;
            // Changes go to a copy; NewDataTable is set only after every row succeeds, and stays
            // null otherwise.
            DataTable newDataTable = _dataTable.Copy();
            Invoke((MethodInvoker)delegate { progressBar.Maximum = newDataTable.Rows.Count; });
            foreach (DataRow row in newDataTable.Rows)
            {
                string path = (string)row[General.FileName];
                // Matches the parent folder's name: C:\a\Album_12\x.jpg gives Album_12; a root
                // path matches "".
                Match match = regex.Match(Path.GetFileName(Path.GetDirectoryName(path)) ?? "");
                // Blank matches leave NewFileName unchanged.
                if (match.Success && match.Value.Trim() != "")
                {
                    // Files keep the extension: Album_12 with x.jpg gives Album_12.jpg.
                    row[General.NewFileName] = General.Trim(isFile ? match.Value + Path.GetExtension(path) : match.Value);
                }
                Invoke((MethodInvoker)delegate { progressBar.Value++; });
            }
            NewDataTable = newDataTable;
        }
        catch (ThreadAbortException)
        {
        }
        catch (Exception ex)
        {
            Invoke((MethodInvoker)delegate { MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning); });
            dialogResult = DialogResult.Cancel;
        }
        finally
        {
            BeginInvoke((MethodInvoker)delegate { this.Cursor = Cursors.Default; });
        }
        // Setting DialogResult closes the modal form; after an abort this line is never reached.
        BeginInvoke((MethodInvoker)delegate { this.DialogResult = dialogResult; });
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
        this.progressBar = new System.Windows.Forms.ProgressBar();
        this.SuspendLayout();
        // 
        // progressBar
        // 
        this.progressBar.Location = new System.Drawing.Point(28, 36);
        this.progressBar.Name = "progressBar";
        this.progressBar.Size = new System.Drawing.Size(382, 23);
        this.progressBar.TabIndex = 0;
        // 
        // FrmRun
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(442, 105);
        this.Controls.Add(this.progressBar);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FrmRun";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "替换文件名为文件夹名的子串";
        this.Load += new System.EventHandler(this.FrmRun_Load);
        this.ResumeLayout(false);
    }
}
