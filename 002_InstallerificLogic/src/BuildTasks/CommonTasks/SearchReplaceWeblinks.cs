/*
 * Placeholder tags for the product's web page addresses. Each constant is the literal text, braces
 * included, that a template carries and that is swapped for the project's matching link.
 */
namespace Installerific.Logic.BuildTasks.CommonTasks
{
    /// <summary>Tags of the product's web pages, replaced by ReplaceTagLogic.ReplaceTags.</summary>
    public static class SearchReplaceWeblinks
    {
        public const string PRODUCT_URL = "{ProductUrl}";
        public const string SUPPORT_URL = "{SupportUrl}";
        public const string HELP_URL = "{HelpUrl}";
        public const string FORUMS_URL = "{ForumsUrl}";
        public const string ABOUT_URL = "{AboutUrl}";
        public const string FAQ_URL = "{FaqUrl}";
        public const string BUYNOW_URL = "{BuyNowUrl}";
        public const string PROJECT_SOURCE_URL = "{ProjectSourceUrl}";
    }
}
