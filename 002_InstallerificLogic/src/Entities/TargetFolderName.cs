using Installerific.Logic.BuildTasks.CommonTasks;

namespace Installerific.Logic.Entities
{
    /// <summary>
    /// Names of the default target folders of a new project. The company and product folders are named by tags, which
    /// the build replaces when it makes the target paths.
    /// </summary>
    public static class TargetFolderName
    {
        public const string ProgramData = "ProgramData";
        public const string Folder_Local_Apps = "Apps";
        public const string Folder_Local_Company = SearchReplaceProject.AUTHOR;
        public const string Folder_Local_Product = SearchReplaceProject.PRODUCT;
        public const string Roaming = "Roaming";
        public const string Folder_Local_Data = "Data";

        public const string AppData_Local = "AppData Local";

        public const string AppData_Roaming = "AppData Roaming";
        public const string Folder_Roaming_Apps = "Apps";
        public const string Folder_To_Your_Company_Roaming = SearchReplaceProject.AUTHOR;
        public const string Folder_To_Your_Product_Roaming = SearchReplaceProject.PRODUCT;
    }
}
