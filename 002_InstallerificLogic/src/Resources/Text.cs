namespace Installerific.Logic.Resources
{
    internal static class Text
    {
        [System.Security.SecuritySafeCritical]
        internal static string 痀(long key)
        {
            // The string table this accessor reads is not part of the sources.
            return null;
        }
    }
}
