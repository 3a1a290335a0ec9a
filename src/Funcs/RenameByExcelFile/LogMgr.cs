/*
 * Appends one tab-separated line to the log file fn, stamped with the local time in full-width
 * angle brackets inside square brackets. Any exception, such as an unwritable path, is caught and
 * ignored, so the caller is never interrupted.
 */
using System;
using System.IO;

namespace Spirit.Funcs.RenameByExcelFile
{
    public class LogMgr
    {
        public static void Record(string fn, string caption, string message, string path, string newName)
        {
            try
            {
                const string record = "[{0}]\t{1}\t{2}\t{3}\t{4}";

                // Append creates the file if it is missing and writes after any existing lines.
                using (FileStream fileStream = new FileStream(fn, FileMode.Append))
                {
                    using (var streamWriter = new StreamWriter(fileStream))
                    {
                        string now = DateTime.Now.ToString(@"＜yyyy-MM-dd HH:mm:ss＞");
                        streamWriter.WriteLine(string.Format(record, now, caption, message, path, newName));
                        streamWriter.Flush();
                    }
                }
            }
            catch { }
        }
    }
}
