namespace Installerific.Logic
{
    public static class Strings
    {
        /// <summary>Default switches that run the installation executable without questions.</summary>
        public const string ChocolateyDefaultSilentArguments = "/quiet";
    }
}
