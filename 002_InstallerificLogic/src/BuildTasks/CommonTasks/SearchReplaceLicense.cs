namespace Installerific.Logic.BuildTasks.CommonTasks
{
    /// <summary>Tags of the licence values, replaced by ReplaceTagLogic.ReplaceTags; TRUE and FALSE are the values of a flag.</summary>
    public static class SearchReplaceLicense
    {
        public const string LICENSE_URL = "{LicenseUrl}";
        public const string LICENSE_AGREEMENT = "{LicenseAgreement}";
        public const string REQUIRE_LICENSE_ACCEPTANCE = "{RequireLicenseAcceptance}";
        public const string TRUE = "true";
        public const string FALSE = "false";
    }
}
