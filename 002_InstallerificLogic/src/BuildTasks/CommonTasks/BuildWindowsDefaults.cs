namespace Installerific.Logic.BuildTasks.CommonTasks
{
    public static class BuildWindowsDefaults
    {
        /// <summary>Added to the installation executable's name for the zip of the install folder.</summary>
        public const string ZipExtension = ".zip";
    }
}
