/*
 * String helpers for masking tokens in logs, brace-wrapping vault identifiers, converting between
 * Base64 and a URL-safe form, and swapping the '/' and '~' separators of container paths.
 */
namespace DaltaDex.Helpers
{
    public static class StringExtensions
    {
        public static string ToPartiallyMasked(this string str)
        {
            // Strings of 20 characters or fewer keep no prefix and become just "^^^". A
            // 25-character string keeps its first 10 characters, and a 40-character string keeps
            // its first 20.
            var chLength = 0;

            if (str.Length > 30)
                chLength = 20;
            else if (str.Length > 20)
                chLength = 10;

            return str.Substring(0, chLength) + "^^^";
        }

        public static string FormattedVaultString(this string data)
        {
            // Wraps the value unless both braces are present, so "{abc" becomes "{{abc}".
            if (!data.StartsWith("{") || !data.EndsWith("}"))
                return "{" + data + "}";

            return data;
        }

        public static bool NotContains(this string data, string value)
        {
            return !data.Contains(value);
        }

        public static string UrlEncode(this string str)
        {
            // Maps '+' and '/' to '-' and '_', and drops line breaks and '=' padding. UrlDecode
            // reverses this.
            return str.Replace("\r\n",string.Empty).Replace('+', '-').Replace('/', '_').Replace("=", "");
        }

        public static string UrlDecode(this string str)
        {
            var output = str.Replace('-', '+').Replace('_', '/').Replace("%3D", "");
            // Padding is computed from the length after stripping: a length of 6 gives 4-2=2, so "==" is
            // added. A length divisible by 4 gives 4, and nothing is added.
            var mod4 = 4 - output.Length % 4;

            if (mod4 < 4)
                output += new string('=', mod4);

            return output;
        }
        
        public static string ToContainerPathServerFormat(this string str)
        {
            return str.Replace("~", "/");
        }

        public static string ToContainerPathUrlFormat(this string str)
        {
            return str.Replace("/", "~");
        }        
    }
}
