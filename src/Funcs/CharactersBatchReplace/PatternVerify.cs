using System;
using Spirit.Utils.Common;

namespace Spirit.Funcs.CharactersBatchReplace
{
    /// <summary>
    /// 规则行：“要删除的字符”或“要查找的字符★替换为的字符”，空行忽略
    /// </summary>
    public static class PatternVerify
    {
        /// <summary>
        /// 拆分一行规则（空行返回 null）
        /// </summary>
        public static string[] Split(string line)
        {
            if (string.IsNullOrEmpty(line))
                return null;
            // StringSplitOptions.None keeps empty pieces: "x" followed by the separator gives two
            // parts, the second empty, which deletes x. A leading separator gives an empty first
            // part.
            return line.Split(new[] { General.ConfigSeparator }, StringSplitOptions.None);
        }

        /// <summary>
        /// 检查规则行，有错时 msg 为错误信息
        /// </summary>
        public static void Check(string[] lines, ref string msg)
        {
            for (int i = 0; i < lines.Length; i++)
            {
                string[] parts = Split(lines[i]);
                if (parts == null)
                    continue;
                // More than two parts means more than one separator. Messages number lines from 1,
                // and only the first bad line is reported.
                if (parts.Length > 2)
                    msg = string.Format("第{0}行：只能有一个“{1}”。", i + 1, General.ConfigSeparator);
                else if (parts[0] == "")
                    msg = string.Format("第{0}行：“{1}”前要查找的字符不能为空。", i + 1, General.ConfigSeparator);
                if (!string.IsNullOrEmpty(msg))
                    return;
            }
        }
    }
}
