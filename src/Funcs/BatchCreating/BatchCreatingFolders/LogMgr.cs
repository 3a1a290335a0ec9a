/*
 * Each call appends one line, "time | caption | message | path", to the log file fn.
 */
using System;
using System.IO;

namespace Spirit.Funcs.BatchCreating.BatchCreatingFolders
{
    public class LogMgr
    {
        public static void Record(string fn, string caption, string message, string path)
        {
            try
            {
                string f = string.Format("{0} | {1} | {2} | {3}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), caption, message, path);
                // Append mode creates the file when it does not exist and writes at its end.
                using (FileStream fs = new FileStream(fn, FileMode.Append))
                {
                    using (StreamWriter sw = new StreamWriter(fs))
                    {
                        sw.WriteLine(f); sw.Flush();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a plain Exception whose message puts a prefix before
                // the original text.
                throw new Exception("记录日志失败" + ex.Message);
            }
        }
    }
}
