/*
 * Reads a list of names from a .txt or .xlsx file, choosing the reader by extension. Every name is
 * trimmed and blank entries are dropped. File order and duplicates are kept.
 */
using Spirit;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Spirit.Funcs.BatchCreating.BatchCreatingFiles
{
    public class Utils
    {

        private Utils() { }

        public static List<string> GetNames(string fn) { 
            // The extension is trimmed and lower-cased, so "names.TXT" is accepted. Any other
            // extension, including ".xls" or none at all, reaches the throw below.
            string ext = Path.GetExtension(fn).Trim().ToLower();
            if (ext == ".txt") { 
                return GetNamesFromText(fn);
            }
            else if (ext == ".xlsx"){
                return GetNamesFromExcel(fn);

            }
            else
            {
                throw new Exception("不支持的文件类型。");
            }
        
        }



        private static List<string> GetNamesFromText(string fn)
        {
            // The whole file is read as UTF-8 at once. Whitespace-only lines trim to "" and are
            // skipped.
            string[] lines = System.IO.File.ReadAllLines(fn, System.Text.Encoding.UTF8);
            var arr = new List<string>();
            foreach (string s in lines) {

                
                string line = s.Trim();
                if (line != "")
                {
                    arr.Add(line);
                }
            }
            return arr;
            
        }


        public static List<string> GetNamesFromExcel(string fn)
        {
            var arr = new List<string>();
            var dt = ExcelImport.GetDataTable(fn);
            foreach (System.Data.DataRow r in dt.Rows)
            {
                // Each row's value in the column named "A" is cast to string, then trimmed before
                // the blank check.
                string name = (string)r["A"];
                if (name.Trim() != "")
                {
                    arr.Add(name.Trim());
                }
            }
            return arr;


        }
    }
}
