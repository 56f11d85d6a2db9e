/*
 * Converts wide characters to narrow forms with Visual Basic's StrConv, returning input unchanged
 * when every character is ASCII.
 */
using Microsoft.VisualBasic;

namespace SearchF
{
	static class StringUtility
	{
		public static string StrConv(string s)
		{
			if (IsAsciiOnly(s))
				return s;
			return Strings.StrConv(s, VbStrConv.Narrow, 0);
		}

		public static bool IsAsciiOnly(string s)
		{
			foreach (char c in s)
				if (c > 127)
					return false;
			return true;
		}
	}
}
