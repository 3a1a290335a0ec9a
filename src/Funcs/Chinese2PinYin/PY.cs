/*
 * Converts Chinese characters to pinyin with ChineseChar, always using a character's first
 * reading. The static methods build their result one character at a time. The instance methods
 * first call insertSpaces, which depends on the flag passed to the constructor, then use a regex
 * evaluator that replaces each CJK ideograph and leaves other text unchanged. ChineseChar readings
 * end in a tone digit, which the full-spelling helpers cut off.
 */
using Microsoft.International.Converters.PinYinConverter;
using Spirit.Utils.Common;
using System.Text.RegularExpressions;

namespace Spirit.Funcs.Chinese2PinYin
{
    public class PY
    {
        /// <summary>
        /// Read only by insertSpaces; the static methods ignore it.
        /// </summary>
        private bool separateWithSpace;

        /// <summary>
        /// 提取所有汉字拼音的首字母（英文）
        /// </summary>
        public static string ToFirstPinyin(string msg, bool islower = true)
        {


            string result = string.Empty;
            //去除所有非汉字内容（字母\数字\符号）
            msg = Regex.Replace(msg, @"[^\u4E00-\u9FA5]", string.Empty).Trim();
            foreach (var item in msg)
            {
                ChineseChar chineseChar = new ChineseChar(item);
                // A character with no reading adds nothing to the result.
                if (chineseChar.Pinyins.Count > 0 && chineseChar.Pinyins[0].Length > 0)
                {
                    string pinyin = chineseChar.Pinyins[0].ToString();
                    if (islower == true)
                        pinyin = pinyin.ToLower();
                    result += pinyin.Substring(0, 1);
                }
            }
            return result;
        }

        /// <summary>
        /// 提取所有汉字的拼音（不带声调）
        /// </summary>
        public static string ToPinyin(string msg, bool islower = true)
        {
            string result = string.Empty;
            foreach (var item in msg)
            {
                ChineseChar chineseChar = new ChineseChar(item);
                if (chineseChar.Pinyins.Count > 0 && chineseChar.Pinyins[0].Length > 0)
                {
                    string pinyin = chineseChar.Pinyins[0].ToString();
                    if (islower == true)
                        pinyin = pinyin.ToLower();
                    // Cuts the tone digit, so a reading such as "ZHONG1" adds "zhong" when islower
                    // is true.
                    result += pinyin.Substring(0, pinyin.Length - 1);//返回的拼音带声调数字
                }
            }
            return result;
        }


        public PY(bool separateWithSpace)
        {

            this.separateWithSpace = separateWithSpace;
        }
        /// <summary>
        /// The final ToLower also lowercases any non-Chinese text in the string.
        /// </summary>
        public string ToAllLower(string str)
        {
            str = insertSpaces(str);
            str = Regex.Replace(str, @"([\u3400-\u4dbf]|[\u4e00-\u9fff]|[\uf900-\ufaff])", new MatchEvaluator(dealWithAllFirstSpell));
            return str.ToLower();
        }
        public string ToAllUpper(string str)
        {
            str = insertSpaces(str);
            str = Regex.Replace(str, @"([\u3400-\u4dbf]|[\u4e00-\u9fff]|[\uf900-\ufaff])", new MatchEvaluator(dealWithAllFirstSpell));
            return str.ToUpper();
        }
        private string insertSpaces(string text)
        {
            if (this.separateWithSpace)
            {
                // One pass pairs characters without overlap, so "中国人" only becomes "中 国人"; the
                // second pass splits the pairs that remain, giving "中 国 人".
                text = Regex.Replace(text, @"([\u3400-\u4dbf\u4e00-\u9fff\uf900-\ufaff])([\u3400-\u4dbf\u4e00-\u9fff\uf900-\ufaff])", @"$1 $2");
                text = Regex.Replace(text, @"([\u3400-\u4dbf\u4e00-\u9fff\uf900-\ufaff])([\u3400-\u4dbf\u4e00-\u9fff\uf900-\ufaff])", @"$1 $2");
            }
            return text;
        }


        public string ToCamelStyle(string str)
        {
            str = insertSpaces(str);
            // Each ideograph becomes a capitalized syllable, so "中国" gives "ZhongGuo", or "Zhong
            // Guo" when separateWithSpace is set.
            str = Regex.Replace(str, @"([\u3400-\u4dbf]|[\u4e00-\u9fff]|[\uf900-\ufaff])", new MatchEvaluator(dealWithFirstSpellWithoutLASTTONE));
            return str;
        }
        public string ToFirstUpper(string str)
        {
            str = insertSpaces(str);
            // Each ideograph becomes only its initial, in upper case, so "中国" gives "ZG".
            str = Regex.Replace(str, @"([\u3400-\u4dbf]|[\u4e00-\u9fff]|[\uf900-\ufaff])", new MatchEvaluator(myFirstUpper));
            return str;
        }
        public string ToFirstLower(string str)
        {
            str = insertSpaces(str);
            str = Regex.Replace(str, @"([\u3400-\u4dbf]|[\u4e00-\u9fff]|[\uf900-\ufaff])", new MatchEvaluator(myFirstLower));
            return str;
        }

        public string myFirstUpper(Match match)
        {
            ChineseChar chineseChar = new ChineseChar(match.Value.ToCharArray()[0]);
            string first = "";
            if (chineseChar.Pinyins.Count > 0 && chineseChar.Pinyins[0].Length > 0)
            {
                first = chineseChar.Pinyins[0].ToString();
            }
            return first[0].ToString().ToUpper();
        }
        public string myFirstLower(Match match)
        {
            ChineseChar chineseChar = new ChineseChar(match.Value.ToCharArray()[0]);
            string first = "";
            if (chineseChar.Pinyins.Count > 0 && chineseChar.Pinyins[0].Length > 0)
            {
                first = chineseChar.Pinyins[0].ToString();
            }
            return first[0].ToString().ToLower();
        }
        private string dealWithFirstSpellWithoutLASTTONE(Match match)
        {
            ChineseChar chineseChar = new ChineseChar(match.Value.ToCharArray()[0]);
            string result = "";
            if (chineseChar.Pinyins.Count > 0 && chineseChar.Pinyins[0].Length > 0)
            {
                string pinyin = chineseChar.Pinyins[0].ToString().ToUpper();
                // The reading is upper-cased before the tone digit is cut; the case is then reset
                // below.
                result += pinyin.Substring(0, pinyin.Length - 1);//返回的拼音带声调数字
            }
            // Lowercasing and then capitalizing the first letter turns "ZHONG1" into "Zhong"; a
            // single-letter syllable is simply upper-cased.
            result = result.ToLower();
            if (result.Length == 1)
            {
                result = result.ToUpper();
            }
            else
            {
                result = result[0].ToString().ToUpper() + result.Substring(1);
            }
            return result;
        }
        private string dealWithAllFirstSpell(Match match)
        {
            ChineseChar chineseChar = new ChineseChar(match.Value.ToCharArray()[0]);
            string result = "";
            if (chineseChar.Pinyins.Count > 0 && chineseChar.Pinyins[0].Length > 0)
            {
                string pinyin = chineseChar.Pinyins[0].ToString();
                // Case is left as ChineseChar returns it, because ToAllLower and ToAllUpper set
                // the case of the whole string afterwards.
                result += pinyin.Substring(0, pinyin.Length - 1);//返回的拼音带声调数字
            }
            return result;
        }




    }
}
