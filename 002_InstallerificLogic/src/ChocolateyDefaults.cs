namespace Installerific.Logic
{
    public static class ChocolateyDefaults
    {
        /// <summary>Default name of the installation executable a Chocolatey package ships (tags are replaced).</summary>
        public const string ChocolateyInstallerFile = "{ProductName}Setup.exe";
    }
}
