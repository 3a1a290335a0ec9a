/*
 * Sorts the rows of a DataTable by a number pulled out of one text column, showing a modal
 * progress form while a worker thread does the work. Form_Load starts the thread. Execute copies
 * the rows, picks the column through GetSortColumn and runs one of two bubble sorts chosen by the
 * ConfigInfo flags. Both sorts compare rows through GetTargetNumber, which extracts the index-th
 * number counted from the left or from the right. The sorted copy is left in NewDataTable, and the
 * dialog result tells the caller whether to use it: OK on success, Cancel after an error has been
 * shown.
 */
using Spirit.Utils.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace Spirit.Funcs.SortByNumber
{
    /// <summary>
    /// 执行窗体
    /// </summary>
    public class FrmRun : Form
    {
        /// <summary>
        /// Worker that runs Execute; Form_FormClosing aborts and joins it if the form closes while
        /// it is still running.
        /// </summary>
        private Thread thread;
        /// <summary>
        /// Source table passed in by the caller; Execute reads it but sorts only copies of its
        /// rows.
        /// </summary>
        private DataTable dataTable;
        private ConfigInfo configInfo;

        /// <summary>
        /// 获取新的DataTable
        /// </summary>
        public DataTable NewDataTable { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmRun(DataTable dataTable, ConfigInfo configInfo)
        {
            this.configInfo = configInfo;
            this.dataTable = dataTable;

            InitializeComponent();
        }

        /// <summary>
        /// 执行业务逻辑
        /// </summary>
        private void Execute()
        {
            // Stays OK unless a caught exception switches it to Cancel; it is applied at the very
            // end, which closes the modal form.
            DialogResult dialogResult = DialogResult.OK;
            try
            {
                // Execute runs on the worker thread, so cursor changes are marshalled to the UI
                // thread.
                Invoke((MethodInvoker)delegate { Cursor = Cursors.WaitCursor; });

                // Clone copies only the schema; the rows are then imported one by one, so sorting
                // never reorders the caller's table.
                NewDataTable = dataTable.Clone();

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    NewDataTable.ImportRow(dataRow);
                }

                // 用List排序
                try
                {
                    // Empty table with the same schema; importing the rows in sorted list order is
                    // what gives the result its new row order.
                    DataTable sortedTable = NewDataTable.Clone();
                    // 添加数据到List中
                    List<DataRow> sortList = new List<DataRow>();
                    foreach (DataRow row in NewDataTable.Rows)
                    {
                        sortList.Add(row);
                    }
                    // The column name is resolved against the empty clone, which has the same
                    // columns as the source.
                    string columnName = GetSortColumn(sortedTable);
                    //冒泡排序（对DataRow集合进行排列）
                    if (configInfo.FrontToBackAsc)
                    {
                        // Flags are checked in this order and the first one set wins; if none of
                        // the first three is set, the back-to-front descending branch runs,
                        // whatever BackToFrontDesc holds. true counts numbers from the left, false
                        // from the right.
                        BottomUpSort(sortList, columnName, true, configInfo.FrontToBackAscIndex, configInfo.WithMinus, configInfo.WithDecimal, configInfo.WithThousandth);
                    }
                    else if (configInfo.FrontToBackDesc)
                    {
                        BottomUpSortDecrescent(sortList, columnName, true, configInfo.FrontToBackDescIndex, configInfo.WithMinus, configInfo.WithDecimal, configInfo.WithThousandth);
                    }
                    else if (configInfo.BackToFrontAsc)
                    {
                        BottomUpSort(sortList, columnName, false, configInfo.BackToFrontAscIndex, configInfo.WithMinus, configInfo.WithDecimal, configInfo.WithThousandth);
                    }
                    else
                    {
                        BottomUpSortDecrescent(sortList, columnName, false, configInfo.BackToFrontDescIndex, configInfo.WithMinus, configInfo.WithDecimal, configInfo.WithThousandth);
                    }

                    foreach (DataRow item in sortList)
                    {
                        sortedTable.ImportRow(item);
                    }
                    NewDataTable = sortedTable;
                }
                catch (ThreadAbortException)
                {
                }
                catch(Exception ex)
                {
                    Invoke((MethodInvoker)delegate { MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Warning); });
                    dialogResult = DialogResult.Cancel;
                }

            }
            catch (ThreadAbortException)
            { }
            catch (Exception ex)
            {
                Invoke((MethodInvoker)delegate { MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Warning); });
                dialogResult = DialogResult.Cancel;
            }
            finally
            {
                // Restores the cursor even after an error; BeginInvoke posts the change without
                // waiting for the UI thread.
                BeginInvoke((MethodInvoker)delegate { Cursor = Cursors.Default; });
            }
            // Setting DialogResult on the UI thread ends the caller's ShowDialog with OK or
            // Cancel.
            BeginInvoke((MethodInvoker)delegate { DialogResult = dialogResult; });
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            // 注册窗体关闭的事件
            FormClosing += new FormClosingEventHandler(Form_FormClosing);

            thread = new Thread(Execute);

            // BeginInvoke posts the start to the UI message queue, so the worker begins only after
            // the Load handler has returned.
            BeginInvoke((MethodInvoker)delegate { thread.Start(); });
        }

        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The worker is aborted and then joined, so closing waits until it has stopped; the
            // check against the current thread keeps a thread from joining itself.
            if (thread != null && thread.IsAlive && thread != Thread.CurrentThread)
            {
                thread.Abort();
                thread.Join();
            }
        }

        private string GetSortColumn(DataTable newDataTable)
        {
            string columnName;

            // OriginalColumn selects the original column name, otherwise the preview column; which
            // name that is comes from RenameHelper.
            if (configInfo.OriginalColumn)
            {
                // 原列名
                columnName = RenameHelper.GetOriginalColumnName(newDataTable);
            }
            else
            {
                // 预览列名
                columnName = RenameHelper.GetPreviewColumnName(newDataTable);
            }

            return columnName;
        }

        /// <summary>
        /// 获取目标数值结果
        /// </summary>
        /// <param name="dataRow">数据行</param>
        /// <param name="columnName">数据列</param>
        /// <param name="isWayL2R">正序-true/逆序-false</param>
        /// <param name="index">下标</param>
        /// <param name="withMinus">是否带负数</param>
        /// <param name="withDecimal">是否带小数</param>
        /// <param name="withThousandth">是否带千分位</param>
        private static decimal GetTargetNumber(DataRow dataRow, string columnName, bool isWayL2R, int index, bool withMinus, bool withDecimal, bool withThousandth)
        {
            // The cell text is scanned for numbers with a pattern built from the three flags.
            string oldStr = dataRow[columnName].ToString();

            // Plain digit runs by default, so "1,234.5" yields 1, 234 and 5 as separate numbers.
            string regexStr = @"(\d+)";

            if (withDecimal && withThousandth)
            {
                regexStr = @"(\d+(,\d+)*(\.\d+)?)";
            }
            else if (withThousandth)
            {
                regexStr = @"(\d+(,\d+)*)";
            }
            else if (withDecimal)
            {
                regexStr = @"(\d+(\.\d+)?)";
            }

            // The optional minus sign is prefixed last, so it applies to every pattern; without
            // it, "x-7" yields 7.
            if (withMinus)
            {
                regexStr = @"\-?" + regexStr;
            }

            //原文格式 - Array
            MatchCollection match = Regex.Matches(oldStr, regexStr);
            var matchList = new List<decimal>();
            foreach (var item in match)
            {
                // Commas are removed before parsing, so "3,400.5" becomes 3400.5.
                var value = decimal.Parse(item.ToString().Trim().Replace(",", ""));
                matchList.Add(value);
            }
            // index counts from 1: for "a12b3,400.5c" with decimal and thousandth on, the numbers
            // are 12 and 3400.5, so index 2 from the left or index 1 from the right gives 3400.5.
            if (isWayL2R && matchList.Count >= index)
            {
                return matchList[index - 1];
            }
            else if (!isWayL2R && matchList.Count >= index)
            {
                return matchList[matchList.Count - index];
            }
            else
            {
                // Cells with fewer numbers than index, including cells with none, sort as zero.
                return decimal.Zero;
            }
        }

        /// <summary>
        /// 冒泡排序（升序排列）
        /// </summary>
        /// <param name="list">List集合</param>
        /// <param name="columnName">列名</param>
        /// <param name="isWayL2R">正序-true/逆序-false</param>
        /// <param name="index">下标</param>
        /// <param name="withMinus">是否带负数</param>
        /// <param name="withDecimal">是否带小数</param>
        /// <param name="withThousandth">是否带千分位</param>
        private void BottomUpSort(List<DataRow> list, string columnName, bool isWayL2R, int index, bool withMinus, bool withDecimal, bool withThousandth)
        {
            // In-place bubble sort: after pass i the largest i+1 values sit at the end. Numbers
            // are re-extracted for every comparison, so each pass parses the cells again.
            for (int i = 0; i < list.Count - 1; i++)
            {
                for (int j = 0; j < list.Count - 1 - i; j++)
                {
                    // The strict comparison leaves rows with equal numbers in their original
                    // relative order.
                    if(GetTargetNumber(list[j], columnName, isWayL2R, index, withMinus, withDecimal, withThousandth) > GetTargetNumber(list[j+1], columnName, isWayL2R, index, withMinus, withDecimal, withThousandth))//如果列数据前一个数大于后一个则交换
                    {
                        DataRow temp = list[j];
                        list[j] = list[j + 1];
                        list[j + 1] = temp;
                    }
                }
            }
        }

        /// <summary>
        /// 冒泡排序（降序排列）
        /// </summary>
        /// <param name="list">List集合</param>
        /// <param name="columnName">列名</param>
        /// <param name="isWayL2R">正序-true/逆序-false</param>
        /// <param name="index">下标</param>
        /// <param name="withMinus">是否带负数</param>
        /// <param name="withDecimal">是否带小数</param>
        /// <param name="withThousandth">是否带千分位</param>
        private void BottomUpSortDecrescent(List<DataRow> list, string columnName, bool isWayL2R, int index, bool withMinus, bool withDecimal, bool withThousandth)
        {
            // Same bubble sort as BottomUpSort with the comparison reversed, so larger numbers
            // move to the front; equal values keep their order.
            for (int i = 0; i < list.Count - 1; i++)
            {
                for (int j = 0; j < list.Count - 1 - i; j++)
                {
                    if(GetTargetNumber(list[j], columnName, isWayL2R, index, withMinus, withDecimal, withThousandth) < GetTargetNumber(list[j+1], columnName, isWayL2R, index, withMinus, withDecimal, withThousandth))
                    {
                        DataRow temp = list[j];
                        list[j] = list[j + 1];
                        list[j + 1] = temp;
                    }
                }
            }
        }

        /// <summary>
        /// 窗体销毁事件
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化组件
        /// </summary>
        private void InitializeComponent()
        {
            progressBar = new ProgressBar();
            SuspendLayout();
            // 
            // progressBar
            // 
            progressBar.Location = new Point(28, 36);
            progressBar.Name = "progressBar";
            progressBar.Size = new Size(382, 23);
            progressBar.TabIndex = 0;
            // 
            // FrmRun
            // 
            AutoScaleDimensions = new SizeF(7F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(442, 105);
            Controls.Add(progressBar);
            Font = new Font("宋体", 10F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmRun";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "";
            Load += Form_Load;
            ResumeLayout(false);
        }

        /// <summary>
        /// 进度条
        /// </summary>
        private ProgressBar progressBar;

        /// <summary>
        /// 组件容器
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
