// Stand-in for Microsoft.VisualBasic.Strings.StrConv (Microsoft.VisualBasic.dll): only the simplified / traditional Chinese
// conversions, which on Windows go to LCMapString; here they hand on to ICU4N's "Hant-Hans" / "Hans-Hant" transliterators.
using System;
using ICU4N.Text;

namespace Microsoft.VisualBasic
{
	[Flags]
	public enum VbStrConv
	{
		None = 0,
		SimplifiedChinese = 256,
		TraditionalChinese = 512,
	}

	public static class Strings
	{
		static readonly Transliterator toSimplified = Transliterator.GetInstance("Hant-Hans");
		static readonly Transliterator toTraditional = Transliterator.GetInstance("Hans-Hant");

		public static string StrConv(string str, VbStrConv conversion, int localeID = 0)
		{
			if (string.IsNullOrEmpty(str)) return str;
			if ((conversion & VbStrConv.SimplifiedChinese) != 0) lock (toSimplified) return toSimplified.Transliterate(str);
			if ((conversion & VbStrConv.TraditionalChinese) != 0) lock (toTraditional) return toTraditional.Transliterate(str);
			return str;
		}
	}
}
