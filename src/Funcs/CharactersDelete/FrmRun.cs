/*
 * A modal progress window that copies a table of names and deletes a run of characters from each
 * name on a worker thread. Load starts the thread through BeginInvoke. The thread clones the old
 * table and imports every row, then rewrites the name column row by row, using Invoke to move
 * progress bar updates onto the UI thread. When it finishes it sets DialogResult through
 * BeginInvoke: OK on success, Cancel after an error. Callers read NewDataTable only after OK, and
 * closing the window early aborts and joins the worker.
 */
using Spirit.Utils.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Spirit.Funcs.CharactersDelete
{
    /// <summary>
    /// 运行窗口
    /// </summary>
    public class FrmRun : Form
    {
        /// <summary>
        /// 线程
        /// </summary>
        private Thread thread;

        /// <summary>
        /// 旧数据对象
        /// </summary>
        private DataTable dataTableOld;

        /// <summary>
        /// 配置对象
        /// </summary>
        private ConfigInfo cfgInfo;

        /// <summary>
        /// 新数据对象
        /// </summary>
        private DataTable _NewDataTable;

        /// <summary>
        /// 组件容器
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 进度条
        /// </summary>
        private ProgressBar progressBar1;

        /// <summary>
        /// 新数据对象
        /// </summary>
        public DataTable NewDataTable { get { return _NewDataTable; } set { _NewDataTable = value; } }

        /// <summary>
        /// Only stores the table and the settings; nothing runs until the form loads.
        /// </summary>
        public FrmRun(DataTable dataTable, ConfigInfo configInfo)
        {
            cfgInfo = configInfo;
            dataTableOld = dataTable;
            InitializeComponent();
        }

        /// <summary>
        /// 删除指定范围的子串
        /// </summary>
        /// <param name="input">原始字符串</param>
        /// <param name="start">起始索引</param>
        /// <param name="count">删除长度</param>
        /// <returns>修改后的字符串</returns>
        public static string DeleteSubstring(string input, int start, int count)
        {
            //超出范围直接返回
            if (start >= input.Length) return input;
            //如果范围超出字符串长度，调整删除长度
            if (start + count > input.Length) return input.Substring(0, start);

            //使用StringBuilder优化性能
            StringBuilder sb = new StringBuilder(input);
            // Reached only when start lies inside the string and start+count fits. Example:
            // "abcdef" with start 2 and count 3 loses "cde" and gives "abf". With count 10, the
            // earlier branch returns "ab" instead, and start 6 returns the input unchanged.
            sb.Remove(start, count);
            return sb.ToString();
        }

        /// <summary>
        /// 执行方法
        /// </summary>
        private void execute()
        {
            // Stays OK unless an exception other than a thread abort is caught.
            DialogResult dialogResult = DialogResult.OK;
            try
            {
                //获取列名
                string columnName = General.GetColumnName(dataTableOld);
                //第一步：复制对象
                NewDataTable = dataTableOld.Clone();
                foreach (DataRow item in dataTableOld.Rows)
                {
                    NewDataTable.ImportRow(item);
                }
                // Invoke blocks until the UI thread applies this, so Maximum equals the row count
                // before the loop's first increment.
                Invoke((MethodInvoker)delegate
                {
                    //恢复状态
                    Cursor = Cursors.Default;
                    //执行进度
                    progressBar1.Value = 0;
                    //最小值
                    progressBar1.Minimum = 0;
                    //最大值
                    progressBar1.Maximum = NewDataTable.Rows.Count;
                });
                //循环行处理
                foreach (var item in NewDataTable.Rows)
                {
                    DataRow dataRow = (DataRow)item;
                    //当前文件名
                    string fileName = (string)dataRow[columnName];
                    // For files, the extension is split off and put back unchanged, so only the
                    // base name is edited; other rename types edit the whole string.
                    string oriFileName = fileName;
                    string suffix = "";
                    //判断是否文件名
                    if (RenameHelper.GetRenameType(dataTableOld) == Spirit.Model.RenameType.File)
                    {
                        //获取文件名无后缀
                        oriFileName = System.IO.Path.GetFileNameWithoutExtension(fileName);
                        //获取后缀
                        suffix = System.IO.Path.GetExtension(fileName);
                    }
                    //索引值
                    int index = 0;
                    //计数
                    int countDel = 0;
                    //新文件名
                    string newFileName = "";
                    //是否从前面
                    if (cfgInfo.IsFront)
                    {
                        // .Value throws when the chosen side's numbers are null; the outer catch
                        // then reports the error and the window ends with Cancel.
                        index = cfgInfo.IndexFront.Value;
                        countDel = cfgInfo.CountFront.Value;
                        //新文件名
                        newFileName = DeleteSubstring(oriFileName, index, countDel);
                    }
                    else
                    {
                        //翻转字符串
                        oriFileName = General.ReverseString(oriFileName);
                        // Deleting from the back works by reversing the name, deleting from the
                        // front and reversing again. Example: "abcdef" with skip 1 and count 2
                        // becomes "fedcba", then "fcba", then "abcf".
                        index = cfgInfo.IndexBack.Value;
                        countDel = cfgInfo.CountBack.Value;
                        //新文件名
                        newFileName = DeleteSubstring(oriFileName, index, countDel);
                        newFileName = General.ReverseString(newFileName);
                    }
                    //赋值新名称
                    dataRow[columnName] = General.Trim(newFileName) + suffix;
                    // Each row moves the bar forward by one, matching the Maximum that was set to
                    // the row count.
                    Invoke((MethodInvoker)delegate { progressBar1.Value++; });
                }
            }
            catch (ThreadAbortException)
            {
                //结束
            }
            catch (Exception ex)
            {
                // The message is shown on the UI thread, and the result becomes Cancel so callers
                // discard NewDataTable.
                Invoke((MethodInvoker)delegate { MessageBox.Show(ex.Message, "出错了！", MessageBoxButtons.OK, MessageBoxIcon.Warning); });
                dialogResult = DialogResult.Cancel;
            }
            finally
            {
                //恢复指针
                BeginInvoke((MethodInvoker)delegate { this.Cursor = Cursors.Default; });
            }
            //设置返回
            BeginInvoke((MethodInvoker)delegate { DialogResult = dialogResult; });
        }

        /// <summary>
        /// 窗口打开完毕
        /// </summary>
        private void FrmRun_Load(object sender, EventArgs e)
        {
            //挂钩关闭
            this.FormClosing += FrmRun_FormClosing;
            //实例化线程
            thread = new Thread(execute);
            //启动线程
            BeginInvoke((MethodInvoker)delegate { thread.Start(); });
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        private void FrmRun_FormClosing(object sender, FormClosingEventArgs e)
        {
            //判断线程是否执行
            if (thread != null && thread.IsAlive && thread != Thread.CurrentThread)
            {
                //中止线程
                thread.Abort();
                // Join waits for the worker to unwind so it stops touching the form before closing
                // continues; the CurrentThread check keeps a thread from joining itself.
                thread.Join();
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only when disposing from code, then lets the base
            // form release its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 界面初始化
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBar1 = new ProgressBar();
            this.SuspendLayout();
            //
            // progressBar1
            //
            this.progressBar1.Location = new Point(28, 36);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(382, 23);
            this.progressBar1.TabIndex = 0;
            //
            // FrmRun
            //
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(442, 105);
            this.Controls.Add(this.progressBar1);
            this.Font = new Font("宋体", 10F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRun";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "";
            this.Load += new EventHandler(this.FrmRun_Load);
            this.ResumeLayout(false);
        }
    }
}
