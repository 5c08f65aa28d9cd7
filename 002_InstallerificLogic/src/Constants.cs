namespace Installerific.Logic
{
    /// <summary>Folder names of the program's data and of a project's build folders (&lt;InstallMode&gt;_&lt;name&gt;).</summary>
    public static class Constants
    {
        /// <summary>Part of the program's path when it runs from a portable apps folder (X:\PortableApps\InstallerificPortable\App\Installerific).</summary>
        public const string PORTABLE_DIRECTORY_MARKER = @"\App\Installerific";

        /// <summary>Appended to the portable apps folder for the data and the projects.</summary>
        public const string PORTABLE_DATA_DIRECTORY = @"\Data";
        public const string PORTABLE_PROJECT_DIRECTORY = @"\Data\Projects";

        public const string APP_DATA_DIRECTORY = "Kellerman Software";
        public const string DEFAULT_PROJECT_DIRECTORY = "Installerific";

        public const string DELIMETER = "_";
        public const string PROJECT_PUT_FILES_DIRECTORY = "App";
        public const string BUILD_INSTALL_DIRECTORY_NAME = "BuildInstall";
        public const string BUILD_UNINSTALL_DIRECTORY_NAME = "BuildUninstall";
        public const string INSTALL_DIRECTORY_NAME = "Install";
        public const string UNINSTALL_DIRECTORY_NAME = "Uninstall";
        public const string PACKAGE_DIRECTORY = "Package";
    }
}
