// Stand-in for the maker's KellermanSoftware.Common library: the string helpers the logic (002) calls.
using System.Linq;

namespace KellermanSoftware.Common
{
    public static partial class StringUtil
    {
        /// <summary>The text without its non-ASCII characters.</summary>
        public static string FilterAscii(string text)
        {
            return text == null ? null : new string(text.Where(c => c < 128).ToArray());
        }

        /// <summary>The text with only its letters and digits.</summary>
        public static string FilterAlphaNumeric(string text)
        {
            return text == null ? null : new string(text.Where(char.IsLetterOrDigit).ToArray());
        }

        /// <summary>
        /// Replaces the value between the first start tag and the end tag that follows it; the text comes back
        /// unchanged when the start tag or the end tag is not found.
        /// </summary>
        public static string ReplaceTagValue(string text, string startTag, string endTag, string value)
        {
            int start = text.IndexOf(startTag, System.StringComparison.Ordinal);
            if (start < 0)
                return text;
            start += startTag.Length;
            int end = text.IndexOf(endTag, start, System.StringComparison.Ordinal);
            if (end < 0)
                return text;
            return text.Substring(0, start) + value + text.Substring(end);
        }
    }
}
