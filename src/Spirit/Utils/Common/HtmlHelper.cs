/*
 * Downloads web pages over HTTP and builds small features on them. getHtmlSource fetches a URL and
 * decodes the body as text, returning an empty string on any failure or non-HTML response.
 * FoundNewVersion reads a version file through it and compares version numbers, and
 * GetBaiduRandomTitle calls it for a search query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Text.RegularExpressions;

namespace Spirit.Utils.Common
{
    /// <summary>
    /// Html帮助类
    /// </summary>
    public class HtmlHelper
    {
        /// <summary>
        /// 获取HTML源文件
        /// </summary>
        /// <param name="strUrl">网址</param>
        /// <param name="encoding">编码</param>
        /// <returns>错误返回空字符串</returns>
        public static string getHtmlSource(string strUrl, string encoding = "gb2312")
        {
            string s_htmlSource = "";
            try
            {
                HttpWebResponse _httpWebResponse = null;

                if (!Regex.IsMatch(strUrl, "^http://[^\\s]*", RegexOptions.IgnoreCase))
                    strUrl = "http://" + strUrl;

                HttpWebRequest _request = WebRequest.Create(strUrl) as HttpWebRequest;
                // Timeout limits the wait for the response to 5 seconds and ReadWriteTimeout
                // limits reading the body to 60 seconds. Exceeding either throws, and the catch
                // then returns an empty string.
                _request.Timeout = 5000;
                _request.ReadWriteTimeout = 60000;
                _request.AllowAutoRedirect = true;
                _request.UserAgent = "MIME_matchz";

                _httpWebResponse = _request.GetResponse() as HttpWebResponse;
                if ((_httpWebResponse.ContentType.ToLower().IndexOf("text/html")) == -1)
                {
                    _httpWebResponse.Close();
                    return s_htmlSource;
                }

                using (Stream stream = _httpWebResponse.GetResponseStream())
                {
                    List<byte> ls = new List<byte>();
                    int i = 0;
                    // The whole body is collected before decoding, so multi-byte characters are
                    // decoded in one pass with the given encoding, GB2312 by default.
                    while ((i = stream.ReadByte()) != -1)
                        ls.Add((byte)i);
                    var arr = ls.ToArray();
                    s_htmlSource = Encoding.GetEncoding(encoding).GetString(arr, 0, arr.Length);
                }

                return s_htmlSource.Trim();
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 发现一个新版本的相关信息
        /// </summary>
        /// <param name="curVersion">当前版本</param>
        /// <param name="upgradeUrl">升级地址</param>
        /// <param name="message">其它信息</param>
        /// <returns></returns>
        public static bool FoundNewVersion(double curVersion, ref string upgradeUrl, ref string message)
        {
            string url = "http://upgrade.example/version.txt";
            try
            {
                string serverVersion = getHtmlSource(url, "utf-8");
                // The file is expected to hold three parts separated by "##": version, upgrade
                // address and message. For "2.5##u##m" and curVersion 2.4, this sets upgradeUrl to
                // "u" and message to "m" and returns true.
                string[] tempArr = serverVersion.Split(new string[] { "##" }, StringSplitOptions.RemoveEmptyEntries);
                if (tempArr.Length == 3)
                {
                    double version = double.Parse(tempArr[0].Trim());
                    upgradeUrl = tempArr[1].Trim();
                    message = tempArr[2].Trim();
                    return curVersion < version;//如果发现新版本，则返回TRUE
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 获取百度随机标题
        /// </summary>
        /// <param name="title"></param>
        /// <returns></returns>
        public static string GetBaiduRandomTitle(string title)
        {
            // The fetched page is discarded, so this always returns an empty string.
            getHtmlSource(string.Format("http://www.baidu.com/s?wd={0}", title), "utf-8");
            return "";
        }
    }
}
