/*
 * Replaces each row's new name with its machine translation. Execute returns at once for an empty
 * list, lets the user edit the saved settings, and saves them on OK. It then calls run, which
 * builds and translates a copy of the table, so dataTable is replaced only when every request
 * succeeds and a failure leaves the names unchanged. run strips file extensions and groups the
 * names into batches; translate sends each batch as one signed request and requires one translated
 * line back per name.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Spirit.Model;
using Spirit.Utils.Common;

namespace Spirit.Funcs.Translates.Baidu
{
    /// <summary>
    /// 自动翻译（百度翻译开放平台的通用文本翻译）
    /// </summary>
    public class Lord : FuncsLord
    {
        public Lord()
        {
            string text = "自动翻译";
            ButtonText = text;
            MenuItemText = text;
            ImageKey = text;
            ShortCut = "";
            IsTool = true;
            RenameModel = RenameModel.Both;
            Suffix = string.Empty;
        }

        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            if (General.IsEmptyListView(listView))
            {
                return;
            }

            using FrmCfg frmCfg = new FrmCfg(CfgsHelper.Get(new ConfigInfo()));
            if (frmCfg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // The settings are saved before translating, so they are kept even if the request
            // fails.
            CfgsHelper.Save(frmCfg.Config);

            // The wait cursor stays while the UI thread is busy with the synchronous requests, and
            // finally restores it on both success and error.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                dataTable = run(dataTable, frmCfg.Config);
            }
            catch (Exception ex)
            {
                MsgBoxs.ShowWarning("翻译失败：" + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// 翻译每一行的新名称（文件保留扩展名）
        /// </summary>
        private static DataTable run(DataTable dataTable, ConfigInfo config)
        {
            DataTable newTable = dataTable.Copy();
            bool isFile = RenameHelper.GetRenameType(newTable) == RenameType.File;
            List<string> names = new List<string>();
            foreach (DataRow dr in newTable.Rows)
            {
                string old = (string)dr[General.NewFileName];
                // For files, only the part before the extension is translated; e.g. report.txt
                // sends report.
                names.Add(isFile ? Path.GetFileNameWithoutExtension(old) : old);
            }

            // 每次请求的文本不宜过长：按行分批，一行一个名称
            List<string> results = new List<string>();
            // Each batch takes its first name whatever its length and grows while the running
            // total plus the next name stays under 1500, counting one newline per added name. For
            // example, lengths 800, 600 and 300: 800+600 gives 1401 with the newline, and 1401+300
            // is not under 1500, so the batches are [800, 600] and [300].
            for (int start = 0; start < names.Count;)
            {
                int end = start + 1;
                int length = names[start].Length;
                while (end < names.Count && length + names[end].Length < 1500)
                {
                    length += names[end++].Length + 1;
                }
                // Batches are appended in order, and translate rejects any count mismatch, so
                // results[i] stays aligned with row i.
                results.AddRange(translate(names.GetRange(start, end - start), config));
                start = end;
            }

            for (int i = 0; i < newTable.Rows.Count; i++)
            {
                DataRow dr = newTable.Rows[i];
                // The extension is read again from the untranslated name and appended to the
                // translation; e.g. a translation of report plus .txt.
                string ext = isFile ? Path.GetExtension((string)dr[General.NewFileName]) : "";
                dr[General.NewFileName] = General.Trim(results[i] + ext);
            }
            return newTable;
        }

        /// <summary>
        /// 请求一次翻译：q 为多行文本，返回逐行译文
        /// </summary>
        private static List<string> translate(List<string> lines, ConfigInfo config)
        {
            string q = string.Join("\n", lines);
            // Random.Next excludes its upper bound, so salt is a five-digit number from 10000 to
            // 99998.
            string salt = new Random().Next(10000, 99999).ToString();
            // sign is the lowercase hex MD5 of app ID, text, salt and secret key concatenated in
            // that order, so the key itself is never sent.
            NameValueCollection values = new NameValueCollection
            {
                { "q", q },
                { "from", config.From },
                { "to", config.To },
                { "appid", config.AppId },
                { "salt", salt },
                { "sign", md5(config.AppId + q + salt + config.SecretKey) },
            };

            string json;
            using (WebClient client = new WebClient())
            {
                // UploadValues posts the fields form-encoded, and the response bytes are decoded
                // as UTF-8 before parsing.
                json = Encoding.UTF8.GetString(client.UploadValues(config.Url, "POST", values));
            }

            JObject answer = JObject.Parse(json);
            // An error_code of 52000 is not treated as an error. Any other code becomes an
            // exception with the code and message, which Execute shows as a warning.
            if (answer["error_code"] != null && (string)answer["error_code"] != "52000")
            {
                throw new Exception((string)answer["error_code"] + " " + (string)answer["error_msg"]);
            }
            List<string> results = new List<string>();
            foreach (JToken item in answer["trans_result"])
            {
                results.Add((string)item["dst"]);
            }
            // A different line count would misalign translations with rows, so the whole
            // translation is aborted instead.
            if (results.Count != lines.Count)
            {
                throw new Exception("译文行数与原文不符");
            }
            return results;
        }

        /// <summary>
        /// Returns 32 lowercase hex characters: each of the 16 hash bytes is formatted with x2,
        /// e.g. byte 0x0A becomes 0a.
        /// </summary>
        private static string md5(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text)))
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }

    /// <summary>
    /// 百度翻译的账号设置及服务地址
    /// </summary>
    public class ConfigInfo
    {
        /// <summary>
        /// 服务地址
        /// </summary>
        public string Url { get; set; } = "https://fanyi-api.baidu.com/api/trans/vip/translate";

        /// <summary>
        /// APP ID
        /// </summary>
        public string AppId { get; set; } = "";

        /// <summary>
        /// 密钥
        /// </summary>
        public string SecretKey { get; set; } = "";

        /// <summary>
        /// 源语言（auto 为自动检测）
        /// </summary>
        public string From { get; set; } = "auto";

        /// <summary>
        /// 目标语言
        /// </summary>
        public string To { get; set; } = "en";
    }
}
