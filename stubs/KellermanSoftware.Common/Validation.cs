// Stand-in for the maker's KellermanSoftware.Common library: the input checks the logic and the pages call.
using System;

namespace KellermanSoftware.Common
{
    public static partial class Validation
    {
        /// <summary>True for an absolute http, https or ftp address.</summary>
        public static bool IsValidURL(string url)
        {
            return Uri.TryCreate(url, UriKind.Absolute, out Uri uri)
                   && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps || uri.Scheme == Uri.UriSchemeFtp);
        }

        /// <summary>True for a version of two to four numbers, such as 1.0 or 1.2.3.4.</summary>
        public static bool IsValidVersion(string version)
        {
            return Version.TryParse(version, out _);
        }
    }
}
