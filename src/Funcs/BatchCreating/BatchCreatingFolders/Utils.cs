/*
 * Reads a list of names from a file and picks the reader by the file's extension. Text and CSV
 * files give one name per line, while Excel files are read through ExcelImport. Both readers trim
 * each entry and drop blank ones.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Spirit.Funcs.BatchCreating.BatchCreatingFiles;


namespace Spirit.Funcs.BatchCreating.BatchCreatingFolders
{
    public class Utils
    {
        /// <summary>
        /// The private constructor stops this static-only helper from being instantiated.
        /// </summary>
        private Utils()
        {
        }

        /// <summary>
        /// 获取外部存储的名称，每行一个
        /// </summary>
        /// <param name="fn"></param>
        /// <returns></returns>
        public static List<string> GetNames(string fn)
        {
            // Lower-casing makes the check case-insensitive, so "Names.TXT" is treated as ".txt".
            string extension = Path.GetExtension(fn).Trim().ToLower();
            if (extension == ".csv" || extension == ".txt") return GetNamesFromCSV(fn);
            if (extension == ".xlsx" || extension == ".xls") return GetNamesFromExcel(fn);
            throw new Exception("无效的扩展名");
        }

        static List<string> GetNamesFromCSV(string fn)
        {
            // Each whole line is one name and commas are not split, so "a,b" stays a single entry.
            string[] ss = File.ReadAllLines(fn, System.Text.Encoding.UTF8);            
            List<string> list = new List<string>();
            foreach (var s in ss)
            {
                string s2 = s.Trim();
                if (s2 != "") list.Add(s2);
            }
            return list;
        }

        public static List<string> GetNamesFromExcel(string fn)
        {
            List<string> list = new List<string>();
            var rows = ExcelImport.GetDataTable(fn).Rows;
            foreach (System.Data.DataRow row in rows)
            {
                string s = (string)row["name"];
                if (s.Trim() == "") continue;
                list.Add(s.Trim());
            }
            return list;
        }
    }
}
