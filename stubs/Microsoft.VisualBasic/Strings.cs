// 代替品: Windows 以外で Microsoft.VisualBasic.dll の Strings.StrConv の代わりをする。
// StringUtility が呼ぶ VbStrConv.Narrow (全角→半角) だけを実装する。
using System.Text;

namespace Microsoft.VisualBasic
{
    public enum VbStrConv
    {
        Narrow = 8
    }

    public static class Strings
    {
        #region Private Fields

        // 全角カタカナ (ァ～ヶ) と対応する半角カタカナ。濁点・半濁点は後ろに ﾞ ﾟ を付ける
        private const string WIDE_KATAKANA = "ァアィイゥウェエォオカガキギクグケゲコゴサザシジスズセゼソゾタダチヂッツヅテデトドナニヌネノハバパヒビピフブプヘベペホボポマミムメモャヤュユョヨラリルレロヮワヰヱヲンヴヵヶ";

        private static readonly string[] NARROW_KATAKANA =
        {
            "ｧ", "ｱ", "ｨ", "ｲ", "ｩ", "ｳ", "ｪ", "ｴ", "ｫ", "ｵ",
            "ｶ", "ｶﾞ", "ｷ", "ｷﾞ", "ｸ", "ｸﾞ", "ｹ", "ｹﾞ", "ｺ", "ｺﾞ",
            "ｻ", "ｻﾞ", "ｼ", "ｼﾞ", "ｽ", "ｽﾞ", "ｾ", "ｾﾞ", "ｿ", "ｿﾞ",
            "ﾀ", "ﾀﾞ", "ﾁ", "ﾁﾞ", "ｯ", "ﾂ", "ﾂﾞ", "ﾃ", "ﾃﾞ", "ﾄ", "ﾄﾞ",
            "ﾅ", "ﾆ", "ﾇ", "ﾈ", "ﾉ",
            "ﾊ", "ﾊﾞ", "ﾊﾟ", "ﾋ", "ﾋﾞ", "ﾋﾟ", "ﾌ", "ﾌﾞ", "ﾌﾟ", "ﾍ", "ﾍﾞ", "ﾍﾟ", "ﾎ", "ﾎﾞ", "ﾎﾟ",
            "ﾏ", "ﾐ", "ﾑ", "ﾒ", "ﾓ", "ｬ", "ﾔ", "ｭ", "ﾕ", "ｮ", "ﾖ",
            "ﾗ", "ﾘ", "ﾙ", "ﾚ", "ﾛ", "ﾜ", "ﾜ", "ｲ", "ｴ", "ｦ", "ﾝ", "ｳﾞ", "ｶ", "ｹ"
        };

        private const string WIDE_SYMBOLS = "。「」、・ー゛゜";

        private const string NARROW_SYMBOLS = "｡｢｣､･ｰﾞﾟ";

        #endregion Private Fields

        #region Public Methods

        public static string StrConv(string str, VbStrConv conversion, int localeID = 0)
        {
            // Every conversion other than Narrow returns the input unchanged here and localeID is
            // ignored, whereas the library's StrConv also performs conversions such as Uppercase,
            // Lowercase and Wide.
            if (str == null || conversion != VbStrConv.Narrow)
                return str;

            var builder = new StringBuilder(str.Length);
            foreach (char c in str)
            {
                int index;
                if (c >= '！' && c <= '～')
                    builder.Append((char)(c - '！' + '!'));
                else if (c == '　')
                    builder.Append(' ');
                else if ((index = WIDE_KATAKANA.IndexOf(c)) >= 0)
                    builder.Append(NARROW_KATAKANA[index]);
                else if ((index = WIDE_SYMBOLS.IndexOf(c)) >= 0)
                    builder.Append(NARROW_SYMBOLS[index]);
                else
                    builder.Append(c);
            }
            return builder.ToString();
        }

        #endregion Public Methods
    }
}
