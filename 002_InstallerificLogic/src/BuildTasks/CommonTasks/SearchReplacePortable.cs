namespace Installerific.Logic.BuildTasks.CommonTasks
{
    /// <summary>Tag of the portable app values, replaced by ReplaceTagLogic.ReplaceTags.</summary>
    public static class SearchReplacePortable
    {
        public const string PORTABLE_APPLICATION_ID = "{PortableApplicationId}";
    }
}
