namespace Installerific.Logic.BuildTasks.CommonTasks
{
    /// <summary>Tag of the Windows install values, replaced by ReplaceTagLogic.ReplaceTags.</summary>
    public static class SearchReplaceWindows
    {
        public const string WINDOWS_APPLICATION_ID = "{WindowsApplicationId}";
    }
}
