namespace Installerific.Logic
{
    /// <summary>Fixed values of a new project.</summary>
    public static class StaticData
    {
        /// <summary>Folder of the project's icons, images and splash under its project directory.</summary>
        public const string Project_Directory_Media = "Media";

        /// <summary>Format version written into new project files.</summary>
        public const string Installerific_Windows_Format_Version = "1.0";

        public const string Theme_Default = "Default";
    }
}
