namespace Installerific.Logic.BuildTasks.CommonTasks
{
    /// <summary>Tags of the Chocolatey values, replaced by ReplaceTagLogic.ReplaceTags.</summary>
    public static class SearchReplaceChocolatey
    {
        /// <summary>The package id of the nuspec, which CreateChocolateyPackageLogic names its folder and file after.</summary>
        public const string CHOCOLATEY_APPLICATION_ID = "{ChocolateyApplicationId}";
        public const string CHOCOLATEY_PACKAGE_DOWNLOAD_URL = "{ChocolateyPackageDownloadUrl}";

        /// <summary>Replaced by CHOCOLATEY_SHA256 first, which then gives the checksum of the installation executable.</summary>
        public const string CHECKSUM = "{Checksum}";
        public const string CHOCOLATEY_SHA256 = "{ChocolateySha256}";
        public const string AUTHORS = "{Authors}";
        public const string TAGS = "{Tags}";
        public const string OWNERS = "{Owners}";
        public const string ICON_URL = "{IconUrl}";
        public const string RELEASE_NOTES = "{Release_Notes}";
        public const string RELEASENOTES = "{ReleaseNotes}";
    }
}
