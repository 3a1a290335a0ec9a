/*
 * Static helpers shared across the program: column keys for the rename DataTable, string, path,
 * file-name and number checks, message-box prompts, shell launching, and the program's name,
 * version and customer ID. GetSoftWareVersionNum and GetCustomerID feed the update request in
 * Checking.Get, and GetColumnName tells the list helpers which column receives new names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;
using Spirit.Model;

namespace Spirit.Utils.Common
{
    public class General
    {
        public static string ConfigSeparator = "★";
        /// <summary>
        /// These are keys of DataTable columns used by the list helpers; several share one string,
        /// so they address the same column under different names.
        /// </summary>
        public static string NewFolderName = "ColumnFileNameTrim";
        public static string NewFileName = "ColumnFileNameTrim";
        public static string FileName = "ColumnPathFile";
        public static string FilePath = "ColumnPathFile";
        public static string FolderPath = "ColumnPathFile";
        public static string NewFolder = "ColumnFileNameTrim";
        public static string Original = "ColumnFileName";

        /// <summary>
        /// 在字符串首尾去空格
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string Trim(string name)
        {
            return name.Trim();
        }

        /// <summary>
        /// 获取新文件名称的列名
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        public static string GetColumnName(DataTable dataTable)
        {
            // Uses NewFolderName when the table has that column and falls back to NewFileName
            // otherwise.
            string columnName = NewFolderName;
            if (!dataTable.Columns.Contains(columnName))
            {
                columnName = NewFileName;
            }
            return columnName;
        }

        /// <summary>
        /// 将列表打乱
        /// </summary>
        /// <param name="array"></param>
        public static void RandomArray(ref string[] array)
        {
            // Shuffles by repeatedly drawing a random element from the shrinking copy and moving
            // it to the result, so each element appears exactly once; for three items the first
            // draw picks among indexes 0 to 2 and the next among 0 to 1. The caller's array
            // reference is replaced by a new array.
            List<string> origin = new List<string>();
            origin.AddRange(array);
            List<string> result = new List<string>();
            Random random = new Random();
            int count = origin.Count;
            for (int i = 0; i < count; i++)
            {
                int iRandNumber = random.Next(0, origin.Count);
                result.Add(origin[iRandNumber]);
                origin.RemoveAt(iRandNumber);
            }
            array = result.ToArray();
        }

        /// <summary>
        /// listView是否为空
        /// </summary>
        /// <param name="listView"></param>
        /// <returns></returns>
        public static bool IsEmptyListView(ListView listView)
        {
            // The ListView Tag tells which list is being checked: "Before" gets the to-be-renamed
            // warning and any other value gets the renamed-list warning. True is returned only
            // after the warning has been shown.
            if (listView.Items.Count == 0)
            {
                if (((string)listView.Tag) == "Before")
                {
                    MessageBox.Show("待改名列表为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show("已改名列表为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 倒序一个字符串
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string ReverseString(string text)
        {
            // Reverses char by char, so "abc" becomes "cba".
            char[] chars = text.ToCharArray();
            var sb = new StringBuilder();
            for (int i = chars.Length - 1; i > -1; i--)
            {
                sb.Append(chars[i]);
            }

            return sb.ToString();
        }

        /// <summary>
        /// 获取路径等级深度
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static int GetPathDepth(string path)
        {
            int iPathDepth = 0;
            // Trailing separators are trimmed first so they aren't counted; on Windows C:\a\b\
            // becomes C:\a\b and gives depth 2.
            path = path.TrimEnd(new char[] { Path.DirectorySeparatorChar });
            foreach (char item in path)
            {
                if (item == Path.DirectorySeparatorChar)
                {
                    iPathDepth += 1;
                }
            }
            return iPathDepth;
        }

        /// <summary>
        /// 用系统默认程序打开文件、文件夹或网址（Linux 上的 Mono 不经外壳打开，交给 xdg-open）
        /// </summary>
        public static void ShellOpen(string path)
        {
            // On a Unix platform the quoted path goes to xdg-open; elsewhere Process.Start hands
            // the path to the system's default handler.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start("xdg-open", "\"" + path + "\"");
            }
            else
            {
                Process.Start(path);
            }
        }

        /// <summary>
        /// 打开主页
        /// </summary>
        public static void OpenHomePage()
        {
            // Any exception from starting the launch is swallowed, so a failure shows nothing.
            try
            {
                ShellOpen("http://software.example");
            }
            catch
            {
            }
        }

        /// <summary>
        /// 提示功能排序
        /// </summary>
        public static void ShowFuncsOrderingMessageBox()
        {
            MessageBox.Show("您可以在“工具”-“左侧菜单栏排序”中调整功能顺序。\r\n带有“*”符号的功能代表需要付费使用。","说明",MessageBoxButtons.OK,MessageBoxIcon.Information);
        }

        /// <summary>
        /// 提示交流群
        /// </summary>
        public static void ShowChatGroupMessageBox() {
            MessageBox.Show("加群请备注：文件名精灵，验证通过率几乎达到100%。\r\n本软件会不定期推出更新以及问题解决方法。\r\n使用中有疑问或者建议也可以在群里反馈。\r\n如果有需要付费的地方敬请见谅，要生存下去，要继续开发优化软件提高大家用文件名精灵的效率。","加入交流群",MessageBoxButtons.OK,MessageBoxIcon.Information);
        }

        /// <summary>
        /// 是否为合法静态路径
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool IsValidPath(string path)
        {
            // Strips every invalid path character and compares lengths: any removal shortens the
            // copy and makes the result false, and an empty string counts as valid.
            StringBuilder sb = new StringBuilder(path);
            char[] invalidPathChars = Path.GetInvalidPathChars();
            foreach (char invalidChar in invalidPathChars)
            {
                sb.Replace(invalidChar.ToString(), string.Empty);
            }

            return path.Length == sb.ToString().Length;
        }

        /// <summary>
        /// 是否为合法文件(夹)名称
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool IsValidFileName(string fileName)
        {
            StringBuilder sb = new StringBuilder(fileName);
            char[] invalidPathChars = Path.GetInvalidFileNameChars();
            foreach (char invalidChar in invalidPathChars)
            {
                sb.Replace(invalidChar.ToString(), string.Empty);
            }

            // Trim also rejects leading or trailing whitespace: " a.txt" has length 6 but only 5
            // after trimming, so it fails, as does a name made only of spaces.
            return fileName.Length == sb.ToString().Trim().Length;
        }

        /// <summary>
        /// 获取文本框的int数值
        /// </summary>
        /// <param name="textBox"></param>
        /// <returns></returns>
        public static int? GetIntFromTextBox(TextBox textBox)
        {
            // Returns null for blank text or text that isn't an int, including values outside
            // int's range; for example " 42 " gives 42 and "4.2" gives null.
            string strText = textBox.Text.Trim();
            if (string.IsNullOrEmpty(strText))
            {
                return null;
            }
            int result = 0;
            if (!int.TryParse(strText, out result))
            {
                return null;
            }
            return int.Parse(strText);
        }

        /// <summary>
        /// 过滤SQLServer关键词，防止SQLServer注入
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        public static string SqlReplace(string strSql)
        {
            if (string.IsNullOrEmpty(strSql))
            {
                return "";
            }
            return Regex.Replace(strSql, @"(?:')|(?:--)|(/\*(?:.|[\n\r])*?\*/)|(\b(select|update|and|or|delete|insert|trancate|char|into|substr|ascii|declare|exec|count|master|into|drop|execute)\b)",
                delegate(Match match)
                {
                    // Quotes come back unchanged, and every other match is wrapped in a red bold
                    // HTML span.
                    if (match.Value != @"'")
                        return @"<span style='color:red'><b>" + match.Value + @"</b></span>";
                    else
                        return "'";
                });                     
        }

        /// <summary>
        /// 判断是否是目录
        /// </summary>
        /// <param name="filepath"></param>
        /// <returns></returns>
        public static bool IsDirectory(string filepath)
        {
            // Reads the attributes of whatever is at the path and tests only the Directory flag.
            FileInfo fi = new FileInfo(filepath);
            if ((fi.Attributes & FileAttributes.Directory) != 0)
                return true;
            return false;
        }

        /// <summary>
        /// 格式化索引
        /// </summary>
        /// <param name="index">索引</param>
        /// <param name="bits">几位数</param>
        /// <param name="addition">补位字符</param>
        /// <returns></returns>
        public static string FormatIndex(int index, int? bits, string addition)
        {
            string strIndex = index.ToString();
            if (bits.HasValue)
            {
                // Prepends addition once per missing digit: index 7 with bits 3 and "0" gives
                // "007"; when the number already has bits digits or more, or bits is null, it is
                // returned as is.
                for (int i = 1; i <= bits - index.ToString().Length; i++)
                {
                    strIndex = addition + strIndex;
                }
            }                  
            return strIndex;
        }

        /// <summary>
        /// 获取软件名称
        /// </summary>
        /// <returns></returns>
        public static string GetSoftWareName()
        {
            return "文件名精灵2024";
        }

        /// <summary>
        /// 设置软件标题
        /// </summary>
        /// <param name="frm"></param>
        public static void SetSoftWareTitle(Form frm,RenameType renameType)
        {
            if (renameType == RenameType.Practical)
            {
                // The caption is a fixed label followed by GetSoftWareName.
                frm.Text = "软件名称：" + GetSoftWareName();
            }
            else
            {
                frm.Text = "软件名称：" + GetSoftWareName();
            }
        }

        /// <summary>
        /// 获取软件版本号
        /// </summary>
        /// <returns></returns>
        public static string GetSoftWareVersionNum()
        {
            // Checking.Get sends this to the update server as the version parameter.
            return "1.0.0";
        }

        /// <summary>
        /// 获取客户ID
        /// </summary>
        /// <returns></returns>
        public static string GetCustomerID()
        {
            string customerID = string.Empty;
            try
            {
                // customerid.txt is read from the program's startup folder as UTF-8, and a missing
                // or empty file, or any exception, leaves the ID empty.
                string customerIDFile = Path.Combine(Application.StartupPath, "customerid.txt");
                if (File.Exists(customerIDFile))
                {
                    string fileValue = File.ReadAllText(customerIDFile, Encoding.UTF8);
                    if (!string.IsNullOrEmpty(fileValue))
                    {
                        customerID = fileValue.Trim();
                        // Text longer than 100 characters is cut to its first 99, so a
                        // 150-character ID ends up with 99 characters.
                        if (customerID.Length > 100)
                        {
                            //限制长度
                            customerID = customerID.Substring(0, 99);
                        }
                    }
                }
            }
            catch
            {
            }

            return customerID;
        }
    }
}
