/*
 * Appends one timestamped line per call to a log file, combining a caption, a message and a path,
 * and turns any failure while writing into a single rethrown exception.
 */
using Spirit;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Spirit.Funcs.BatchCreating.BatchCreatingFiles
{
    public class LogMgr
    {

        public static void Record(string fn, string caption, string message, string path)
        {
            try
            {
                string fmt = "{0} -> [{1}][{2}] [{3}]";
                // FileMode.Append creates the file if it is missing and writes at its end, so
                // earlier entries are kept.
                using (FileStream fs = new FileStream(fn, FileMode.Append))
                {
                    using (StreamWriter sw = new StreamWriter(fs))
                    {
                        string time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        // With caption "Fail", message "exists" and path "x.txt", this yields
                        // "<time> -> [Fail][exists] [x.txt]".
                        string log = string.Format(
                            fmt,
                            time,
                            caption,
                            message,
                            path);

                        sw.WriteLine(log);
                        sw.Flush();
                    }
                }
            }
            catch (Exception ex)
            {
                // The new exception carries only the original message text, appended to a fixed
                // prefix.
                throw new Exception("保存失败文件路径日志时发生错误。" + ex.Message);
            }




        }


    }
}
