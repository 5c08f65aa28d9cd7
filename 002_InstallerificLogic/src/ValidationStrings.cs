/*
 * Fixed messages reported when a portable project lacks its product name, author, summary or
 * licence agreement.
 */
namespace Installerific.Logic
{
    /// <summary>Messages of the portable validation.</summary>
    public static class ValidationStrings
    {
        public const string ValidateProductNameMissing = "Product name is required";
        public const string ValidateProductAuthor = "Author is required";
        public const string ValidateProductSummaryMissing = "Summary is required";
        public const string ValidateProductLicenseAgreement = "License agreement is required";
    }
}
