/*
 * Rebuilds one column of a copy of the table from a brace template, on a worker thread behind a
 * modal progress dialog. Work extracts each {…} token once. For every row it resolves each token
 * against the cell value through GetRearrangementPatternValue and GetMatchValue, then substitutes
 * the results into the template. UI updates are marshalled with Invoke and BeginInvoke. Work ends
 * by setting DialogResult: OK on success, or Cancel after an error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using Spirit.Utils.Common;
using System.Text.RegularExpressions;

namespace Spirit.Funcs.CharactersRearrange
{
	public class FrmRun : Form
	{
        /// <summary>
        /// Filled by Work; the caller reads it only after ShowDialog returns OK.
        /// </summary>
        public DataTable NewDataTable { set; get; }
		ConfigInfo _configInfo;
		Thread _thread;
		DataTable _oldDataTable;
		IContainer components = null;
		ProgressBar progressBar1;

		public FrmRun(DataTable dataTable,ConfigInfo configInfo)
		{
			InitializeComponent();
			_configInfo = configInfo;
			_oldDataTable = dataTable;
		}

        void Work()
        {

            DialogResult dialogResult = DialogResult.OK;
            try
            {
                // Clone copies only the schema and ImportRow copies each row, so the edits below
                // never touch the table passed in.
                NewDataTable = _oldDataTable.Clone();

                foreach (DataRow dr in _oldDataTable.Rows)
                {
                    NewDataTable.ImportRow(dr);
                }
               
                Invoke((MethodInvoker)delegate
                {
                    this.Cursor = Cursors.Default;
                    this.progressBar1.Value = 0;
                    this.progressBar1.Minimum = 0;
                    this.progressBar1.Maximum = NewDataTable.Rows.Count;
                });

                General.GetColumnName(NewDataTable);
                // Captures the text between each { and the next }, so "{<d>}-{<w2>}" yields the
                // tokens "<d>" and "<w2>".
                Regex patternRegex = new Regex(@"(?<={).*?(?=})");

                MatchCollection matches = patternRegex.Matches(_configInfo.Pattern);

                var infos = new List<RearrangementInfo>();

                foreach (Match match in matches)
                {
                    // One entry per token, reused for every row; NewValue is overwritten for each
                    // row before it is substituted.
                    infos.Add(new RearrangementInfo() { Pattern = match.Value, NewValue = "" });
                }

                string columnName = General.GetColumnName(_oldDataTable);

                foreach (DataRow dr in NewDataTable.Rows)
                {
                    string originalValue = (string)dr[columnName];
                    string extension = "";
                    string valueToProcess = originalValue;

                    // 如果是文件名列，需要分离扩展名
                    if (RenameHelper.GetRenameType(_oldDataTable) == Spirit.Model.RenameType.File)
                    {
                        // For files only the stem is rearranged: "ab12.txt" gives "ab12" and
                        // ".txt", and the extension is appended again at the end.
                        valueToProcess = Path.GetFileNameWithoutExtension(originalValue);
                        extension = Path.GetExtension(originalValue);
                    }

                    // 处理模式替换
                    foreach (var info in infos)
                    {
                        info.NewValue = GetRearrangementPatternValue(info.Pattern, valueToProcess);
                    }

                    // 构建新值
                    string newValue = _configInfo.Pattern;
                    foreach (var info in infos)
                    {
                        // Replaces every occurrence, so a token used twice gets the same value in
                        // both places; text outside braces is kept literally.
                        newValue = newValue.Replace("{" + info.Pattern + "}", info.NewValue);
                    }

                    // 如果有扩展名，重新拼接
                    dr[columnName] = newValue + extension;
                    Invoke((MethodInvoker)delegate { this.progressBar1.Value++; });
                }

            }
            catch(ThreadAbortException ex )
            {

            }
            catch (Exception ex)
            {
                // Invoke blocks the worker until the message box is dismissed, and the dialog then
                // closes with Cancel.
                Invoke((MethodInvoker)delegate { MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning); });
                dialogResult = DialogResult.Cancel;
            }
            finally
            {
                BeginInvoke((MethodInvoker)delegate { this.Cursor = Cursors.Default; });
            }
            // Assigning DialogResult closes the modal form, and ShowDialog returns this value.
            BeginInvoke((MethodInvoker)delegate { DialogResult = dialogResult; });
        }

        /// <summary>
        /// 正则表达式-第几个匹配(从1开始)
        /// </summary>
        /// <param name="strPattern"></param>
        /// <param name="strSrc"></param>
        /// <param name="intPos"></param>
        /// <returns></returns>
        string GetMatchValue(string strPattern, string strSrc, int intPos)
        {
            Regex regex = new Regex(strPattern, RegexOptions.Singleline);
            MatchCollection matches = regex.Matches(strSrc);
            // Returns the intPos-th match counting from 1, or an empty string when there are fewer
            // matches. An intPos of 0 indexes -1 and throws, and Work reports that as an error.
            if (matches.Count >= intPos)
            {
                return matches[intPos-1].Value;
            }

            return "";
        }


        /// <summary>
        /// A token has the form &lt;kindN&gt;, where kind is the non-digit prefix and N the
        /// occurrence, defaulting to 1. A token without angle brackets, like the default "0-9",
        /// leaves both groups empty and is treated as kind "" at position 1.
        /// </summary>
        string GetRearrangementPatternValue(string pattern, string strFileNameWithoutExtension)
        {
            Regex regex = new Regex(@"(?<=<)(\D*)(\d*)(?=>)");
            Match match = regex.Match(pattern);
            string kind = match.Groups["1"].Value;
            string position = match.Groups["2"].Value;
            if (position == "")
			{
                position = "1";

            }

            string value = "";
            string fileName = strFileNameWithoutExtension;

            switch (kind)
            {
                // Kinds search the stem for runs of: "" non-digits, d digits, w ASCII letters, h
                // characters in the 一-龥 range, H characters outside it. Any other kind yields "".
                // Example on "ab12cd34": <d2> gives "34" and <w> gives "ab", so "{<d2>}_{<w>}"
                // becomes "34_ab".
                case "": value = GetMatchValue(@"[^0-9]+", fileName, int.Parse(position)); break;
                case "d": value = GetMatchValue(@"[0-9]+", fileName, int.Parse(position)); break;
                case "w": value = GetMatchValue(@"[A-Za-z]+", fileName, int.Parse(position)); break;
                case "H": value = GetMatchValue(@"[^一-龥]+", fileName, int.Parse(position)); break;
                case "h": value = GetMatchValue(@"[一-龥]+", fileName, int.Parse(position)); break;
            }

            return value;
        }

        void FrmRun_Load(object sender, EventArgs e)
        {
            this.FormClosing += new FormClosingEventHandler(FrmRun_FormClosing);
            _thread = new Thread(Work);
            // BeginInvoke defers the thread start until Load has returned and the form is showing.
            BeginInvoke((MethodInvoker)delegate { _thread.Start(); });
        }

        void FrmRun_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Skips the abort when Work has already finished, or when closing is raised on the
            // worker thread itself.
            if (_thread != null && _thread.IsAlive && _thread != Thread.CurrentThread)
            {
                _thread.Abort();
                _thread.Join();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.progressBar1 = new ProgressBar();
            this.SuspendLayout();
            this.progressBar1.Location = new Point(28, 36);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(382, 23);
            this.progressBar1.TabIndex = 0;
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(442, 105);
            this.Controls.Add(this.progressBar1);
            this.Font = new Font("", 10F);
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
