/*
 * Writes timestamped lines of the form "yyyy-MM-dd HH:mm:ss.fff : caption : message" to log files.
 * One Write targets a given file with a chosen open mode. The others append to a per-day file
 * named yyyyMMdd.log in a PanLog folder under the startup folder, which is created when missing.
 */
using System;
using System.Linq;
using System.IO;
using System.Windows.Forms;

namespace Spirit.Utils.Common
{
    /// <summary>
    /// 日志管理
    /// </summary>
    public class LogManager
    {
        /// <summary>
        /// 写入日志文件中
        /// </summary>
        /// <param name="fn">日志文件全名</param>
        /// <param name="caption">标题</param>
        /// <param name="message">内容</param>
        /// <param name="fileMode">设置文件的打开方式</param>
        public static void Write(string fn, string caption, string message, FileMode fileMode = FileMode.Append)
        {
            // With FileMode.Create instead of the default Append, an existing file is overwritten
            // and holds only this line.
            using (FileStream fs = new FileStream(fn, fileMode))
            {
                using (StreamWriter sw = new StreamWriter(fs))
                {
                    string content = "" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " : " + caption + " : " + message + "";
                    sw.WriteLine(content);
                    sw.Flush();
                }
            }
        }

        /// <summary>
        /// 写入日志
        /// </summary>
        /// <param name="ex">异常对象</param>
        public static void Write(Exception ex)
        {
            // This binds to the two-string overload, not the file-name one, because C# prefers the
            // overload needing no default arguments. The exception message becomes the caption and
            // the full exception text the body.
            Write(ex.Message, ex.ToString());
        }

        /// <summary>
        /// 写入日志
        /// </summary>
        /// <param name="caption">标题</param>
        /// <param name="message">消息</param>
        public static void Write(string caption, string message)
        {
            string savePath = Path.Combine(Application.StartupPath, "PanLog");
            if (!Directory.Exists(savePath)) Directory.CreateDirectory(savePath);
            using (FileStream fs = new FileStream(Path.Combine(savePath, DateTime.Now.ToString("yyyyMMdd") + ".log"), FileMode.Append))
            {
                using (StreamWriter sw = new StreamWriter(fs))
                {
                    string content = "" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " : " + caption + " : " + message + "";
                    sw.WriteLine(content);
                    sw.Flush();
                }
            }
        }
    }
}
