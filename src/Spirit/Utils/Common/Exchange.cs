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
                case ExchangeType.ChineseAndNum: pattern = "[\u4e00-\u9fa5]"; break;
                case ExchangeType.NumAndChinese: pattern = "[\u4e00-\u9fa5]"; break;
                case ExchangeType.ChineseAndLetter: pattern = "[a-zA-Z]"; break;
                case ExchangeType.LetterAndChinese: pattern = "[a-zA-Z]"; break;
                case ExchangeType.NumAndLeter: pattern = "[a-zA-Z]"; break;
                case ExchangeType.LeterAndNum: pattern = "[a-zA-Z]"; break;
            }
            foreach (DataRow row in dataTable.Rows)
            {
                string fileName = (string)row["预览文件名"];
                string onlyName = System.IO.Path.GetFileNameWithoutExtension(fileName);
                string hz = System.IO.Path.GetExtension(fileName);
                onlyName = System.Text.RegularExpressions.Regex.Replace(onlyName, pattern, "");
                row["预览文件名"] = General.Trim(onlyName + hz);
            }
        }
    }
}
