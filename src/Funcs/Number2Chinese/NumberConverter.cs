/*
 * Converts numbers in a name between Arabic digits and Chinese digit characters, one character per
 * digit with no place words. For example, 120 becomes 一二〇.
 */
using System;
using System.Text.RegularExpressions;

namespace Spirit.Funcs.Number2Chinese
{
	class NumberConverter{
		static public string ToArabicNumber(string text){
			
			return text.Trim()
				.Replace("零","0")
				.Replace("〇","0")
				.Replace("一","1")
				.Replace("二","2")
				.Replace("三","3")
				.Replace("四","4")
				.Replace("五","5")
				.Replace("六","6")
				.Replace("七","7")
				.Replace("八","8")
				.Replace("九","9");
		}
		
		static public string ToChineseNumber(string text){
			string pattern = @"\-?\d+(\.\d+)?";
			return Regex.Replace(text,pattern,ConvertMatch);
		}
		
		static string ConvertMatch(Match match){
			// Drops the sign, leading zeros and trailing decimal zeros. For example, -007.500
			// becomes 7.5, then 七.五, and the sign check adds 负 in front.
			String v = Regex.Replace(match.Value, @"^-?0*(?=\d)|(\.\d*?)0+$", "$1");
			String vExp=String.Empty;
			vExp=Regex.Replace(v, "\\d", m=>"〇一二三四五六七八九"[m.Value[0]-'0'].ToString());
			vExp=vExp.Replace("〇元", "");
			if(vExp.Length>0){
				// A trailing point is removed, so 3.00 gives 三 and not 三. (with a point after it).
				if(vExp.IndexOf(".")==(vExp.Length-1)){
					vExp=vExp.Substring(0,vExp.Length-1);
				}
				if(match.Value.StartsWith("-") && Regex.IsMatch(v, "[1-9]")){
					vExp="负"+vExp.TrimStart('-');
				}
			}
			return vExp;
		}
	}
}
