namespace Installerific.Logic.Services
{
    public static class StringExtensions
    {
        /// <summary>True when the new value differs from the current one, so the setter marks the object dirty.</summary>
        public static bool ReplaceIfDiffers(this string current, string value)
        {
            return BuildWindowsLogic.CompareTwoStrings(current, value);
        }
    }
}
