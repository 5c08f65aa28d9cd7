// Stand-in for the maker's KellermanSoftware.Common library: the string helper the 003 dialogs call.
namespace KellermanSoftware.Common
{
    public static partial class StringUtil
    {
        /// <summary>The first <paramref name="length"/> characters of the text, or the whole text when it is shorter.</summary>
        public static string Left(string text, int length)
        {
            if (text == null || text.Length <= length)
                return text;
            return text.Substring(0, length);
        }
    }
}
