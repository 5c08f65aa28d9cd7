namespace CyreVan
{
    public partial class ErrorWindow
    {
        /// <summary>
        /// The values behind ErrorReproduceInfo: the user's steps, e-mail and whether they are validated
        /// </summary>
        internal sealed class ErrorData
        {
            public string ReproduceSteps { get; set; }

            public string Email { get; set; }

            public bool IsValidationEnabled { get; set; }
        }
    }
}
