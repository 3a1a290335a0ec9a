// Stand-in for Microsoft.International.Converters.PinYinConverter.ChineseChar (ChnCharInfo.dll, Visual Studio International
// Pack): the reading of one Chinese character in upper case with a trailing tone digit (1-4, 5 for the neutral tone), e.g.
// 中 -> "ZHONG1", through ICU4N's "Han-Latin; Latin-NumericPinyin" transliterator. No reading (not a CJK ideograph, or
// none known): Pinyins is empty.
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using ICU4N.Text;

namespace Microsoft.International.Converters.PinYinConverter
{
	public class ChineseChar
	{
		static readonly Transliterator toPinyin = Transliterator.GetInstance("Han-Latin; Latin-NumericPinyin");
		static readonly Regex syllable = new Regex(@"^\p{L}+[1-5]?$");
		static readonly Regex han = new Regex(@"^[\u3400-\u4dbf\u4e00-\u9fff\uf900-\ufaff]$");

		public ChineseChar(char ch)
		{
			string s = "";
			if (han.IsMatch(ch.ToString())) lock (toPinyin) s = toPinyin.Transliterate(ch.ToString()).Trim();
			bool ok = s.Length > 0 && s != ch.ToString() && syllable.IsMatch(s);
			if (ok && !char.IsDigit(s[s.Length - 1])) s += "5";
			Pinyins = new ReadOnlyCollection<string>(ok ? new[] { s.ToUpperInvariant() } : new string[0]);
		}

		public ReadOnlyCollection<string> Pinyins { get; }
	}
}
