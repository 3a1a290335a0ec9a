/*
 * Swaps two adjacent runs of characters in every preview file name of a rename table, for example
 * a run of Chinese characters followed by a run of digits. Change picks a two-group regular
 * expression for the chosen ExchangeType. It then rewrites the name part of each row's preview
 * column with the two groups in reverse order and keeps the extension unchanged.
 */
using System;
using System.Data;

namespace Spirit.Utils.Common
{
    /// <summary>
    /// 类型互换类
    /// </summary>
    public class Exchange
    {
        /// <summary>
        /// 互换
        /// </summary>
        /// <param name="dataTable">表格</param>
        /// <param name="type">类型</param>
        public static void Change(DataTable dataTable, ExchangeType type)
        {
            string pattern = "";
            switch (type)
            {
                case ExchangeType.ChineseAndNum: pattern = "([\u4e00-\u9fa5]+)([0-9]+)"; break;
                case ExchangeType.NumAndChinese: pattern = "([0-9]+)([\u4e00-\u9fa5]+)"; break;
                case ExchangeType.ChineseAndLetter: pattern = "([\u4e00-\u9fa5]+)([a-zA-Z]+)"; break;
                case ExchangeType.LetterAndChinese: pattern = "([a-zA-Z]+)([\u4e00-\u9fa5]+)"; break;
                case ExchangeType.NumAndLeter: pattern = "([0-9]+)([a-zA-Z]+)"; break;
                case ExchangeType.LeterAndNum: pattern = "([a-zA-Z]+)([0-9]+)"; break;
            }
            foreach (DataRow row in dataTable.Rows)
            {
                string fileName = (string)row[RenameHelper.GetPreviewColumnName(dataTable)];
                string onlyName = System.IO.Path.GetFileNameWithoutExtension(fileName);
                string extension = System.IO.Path.GetExtension(fileName);
                // Every match in the name is swapped, not only the first: with LeterAndNum,
                // "ab12cd34.txt" becomes "12ab34cd.txt". The extension was split off first, so it
                // is never part of a match.
                onlyName = System.Text.RegularExpressions.Regex.Replace(onlyName, pattern, "$2$1");
                row[RenameHelper.GetPreviewColumnName(dataTable)] = General.Trim(onlyName + extension);
            }
        }
    }

    /// <summary>
    /// 互换类型：前一部分与后一部分
    /// </summary>
    public enum ExchangeType
    {
        ChineseAndNum,
        NumAndChinese,
        ChineseAndLetter,
        LetterAndChinese,
        NumAndLeter,
        LeterAndNum
    }
}
