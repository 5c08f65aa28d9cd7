/*
 * Static helpers that fetch pages and files over HTTP and pull text out of HTML. WebPageExists,
 * DownloadFile and DownloadWebPage share the same setup: they use a proxy from AppManifestLogic
 * when one is returned, give it credentials from MsBuildParms, and add the same header to every
 * request. WebPageExists and DownloadWebPage return early when WebPageMock holds text, so no
 * network call is made. The parsing helpers work only on strings and do not depend on any shared
 * state.
 */
using System;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Installerific.Logic.BuildTasks.CommonTasks;
using Installerific.Logic.BuildTasks.WindowsInstall;

namespace Installerific.Logic
{
    public static class WebUtil
    {
        /// <summary>
        /// Compiled once and shared by every RemoveHtmlTags call, so each call does not rebuild the
        /// pattern.
        /// </summary>
        private static readonly Regex Whitespace = new Regex(SearchReplaceProject.ႥႠႰ(), RegexOptions.Compiled);
        /// <summary>
        /// Static, so a value set here affects every caller in the process until it is cleared;
        /// DownloadFile does not consult it.
        /// </summary>
        private static string _webPageMock;

        // Property for mocking web call
        public static string WebPageMock { get => _webPageMock; set => _webPageMock = value; }

        /// <summary>
        /// Check url to see if web page exists
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static bool WebPageExists(string url)
        {
            object proxySettings = null;

            if (!string.IsNullOrWhiteSpace(WebPageMock))
                return true;

            // KeepAlive set to true makes WebClientTls apply its request-method rewrite before the
            // page is fetched.
            using (WebClient request = new WebClientTls { KeepAlive = true })
            {
                // The "is IWebProxy" test skips a null or non-proxy result, and the client then
                // keeps its default proxy.
                if ((proxySettings = AppManifestLogic.GetProxySettings()) is IWebProxy)
                {
                    (proxySettings as IWebProxy).Credentials = MsBuildParms.GetNetworkCredentials();
                    request.Proxy = (proxySettings as IWebProxy);
                }

                // The same header name and value are added in all three download methods.
                request.Headers.Add(SearchReplaceProject.ႥႠႦ(), InitializeAppDirectory.ႥႤႧ());

                try
                {
                    // The body is discarded; only whether the download throws matters.
                    request.DownloadString(url);

                    return true;
                }
                catch (Exception)
                {
                    // Every failure becomes false, whether it is a bad URL, a network error or an
                    // HTTP error status.
                    return false;
                }
            }
        }

        /// <summary>
        /// Download file, no parse
        /// </summary>
        /// <param name="url"></param>
        /// <param name="downloadLocation"></param>
        public static void DownloadFile(string url, string downloadLocation)
        {
            object proxySettings = null;

            // This uses a plain WebClient, so no request-method rewrite happens, and exceptions
            // from DownloadFile reach the caller.
            using (WebClient request = new WebClient())
            {
                if ((proxySettings = AppManifestLogic.GetProxySettings()) is IWebProxy)
                {
                    (proxySettings as IWebProxy).Credentials = MsBuildParms.GetNetworkCredentials();
                    request.Proxy = (proxySettings as IWebProxy);
                }

                request.Headers.Add(SearchReplaceProject.ႥႠႦ(), InitializeAppDirectory.ႥႤႧ());

                request.DownloadFile(url, downloadLocation);
            }
        }

        /// <summary>
        /// Get Http web page and decode
        /// </summary>
        /// <param name="url"></param>
        /// <returns>String of web page</returns>
        public static string DownloadWebPage(string url)
        {
            object proxySettings = null;

            // If web mock, just return it
            if (!string.IsNullOrWhiteSpace(WebPageMock))
                return WebPageMock;

            using (WebClient request = new WebClient())
            {
                // DownloadString decodes the response bytes with this encoding, so pages are read
                // as UTF-8.
                request.Encoding = Encoding.UTF8;

                if ((proxySettings = AppManifestLogic.GetProxySettings()) is IWebProxy)
                {
                    (proxySettings as IWebProxy).Credentials = MsBuildParms.GetNetworkCredentials();
                    request.Proxy = (proxySettings as IWebProxy);
                }

                request.Headers.Add(SearchReplaceProject.ႥႠႦ(), InitializeAppDirectory.ႥႤႧ());

                return request.DownloadString(url);
            }
        }

        /// <summary>
        /// Get meta tags
        /// </summary>
        /// <param name="tagName"></param>
        /// <param name="htmlText"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        public static string GetMetaTag(string tagName, string htmlText)
        {
            // There are two pattern templates; the second is tried only if the first finds no
            // match.
            string pattern = SearchReplaceProject.ႥႠႦ(0L, 0);
            string patternReversed = SearchReplaceProject.ႥႠႦ(1L, 0);
            Regex regexAttribute;
            Match tag;

            // Both arguments are required; a null or empty value throws before any regex is built.
            if (string.IsNullOrEmpty(tagName))
                throw new ArgumentNullException(SearchReplaceProject.ႥႠႦ(2L, 1, typeof(ValidateChocolateyLogic), null));
            if(string.IsNullOrEmpty(htmlText))
                throw new ArgumentNullException(SearchReplaceProject.ႥႠႦ(2L, 1, typeof(ValidateChocolateyLogic), null));

            // Each template has its own placeholder, which is replaced with tagName before the
            // regex is compiled.
            pattern = pattern.Replace(SearchReplaceProject.ႥႠႦ(3L, 0), tagName);
            patternReversed = patternReversed.Replace(SearchReplaceProject.ႥႠႦ(4L, 0), tagName);

            regexAttribute = new Regex(pattern, RegexOptions.IgnoreCase);
            tag = regexAttribute.Match(htmlText);

            // On a match, the captured group is HTML-decoded, so entities in the content come back
            // as plain characters.
            if (tag.Success)
            {
                var metaContent = tag.Groups[InitializeAppDirectory.ႥႤႥ()].Value;

                return HttpUtility.HtmlDecode(metaContent);
            }

            // The fallback pattern reads a different capture group from the first one.
            regexAttribute = new Regex(patternReversed, RegexOptions.IgnoreCase);
            tag = regexAttribute.Match(htmlText);

            if (tag.Success)
            {
                var metaContent = tag.Groups[InitializeAppDirectory.ႥႤႥ(1L)].Value;

                return HttpUtility.HtmlDecode(metaContent);
            }

            // If neither pattern matches, the result is an empty string, not null.
            return string.Empty;
        }

        /// <summary>
        /// Get text between tags
        /// </summary>
        /// <param name="searchText"></param>
        /// <returns></returns>
        public static string GetBetweenTags(string searchText, string startTag, string endTag)
        {
            // Find the start tag on text content
            int startIndex = searchText.IndexOf(startTag);

            // Skip over the tag text content
            if (startIndex < 0)
                return string.Empty;

            // The search for endTag starts after the start tag, so the start tag's own text cannot
            // match it.
            int stopIndex = searchText.IndexOf(endTag, startIndex + startTag.Length);

            if (stopIndex < 0)
                return string.Empty;

            // Example: with searchText "a<b>xy</b>" and tags "<b>" and "</b>", startIndex is 1 and
            // stopIndex is 6, so Substring(4, 2) returns "xy".
            return searchText.Substring(startIndex + startTag.Length, stopIndex - startIndex - startTag.Length);
        }

        /// <summary>
        /// Get Between Tags Last
        /// </summary>
        /// <param name="searchText"></param>
        /// <param name="startTag"></param>
        /// <param name="endTag"></param>
        /// <returns></returns>
        public static string GetBetweenTagsLast(string searchText, string startTag, string endTag)
        {
            // Find the start tag on text content
            int startIndex = searchText.LastIndexOf(startTag);

            // Skip over the tag text content
            if (startIndex < 0)
                return string.Empty;

            // Like GetBetweenTags, but the last startTag is used. Example: "<b>1</b><b>2</b>"
            // gives startIndex 8 and stopIndex 12, so Substring(11, 1) returns "2".
            int stopIndex = searchText.IndexOf(endTag, startIndex + startTag.Length);

            if (stopIndex < 0)
                return string.Empty;

            return searchText.Substring(startIndex + startTag.Length, stopIndex - startIndex - startTag.Length);
        }

        /// <summary>
        /// RemoveHtmlTags
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string RemoveHtmlTags(string value)
        {
            // First, each Whitespace match is replaced. Then every occurrence of a second string
            // is replaced, and the result is trimmed at both ends.
            value = Whitespace.Replace(value, SearchReplaceProject.ႥႠႪ());

            return value.Replace(InitializeAppDirectory.ႥႤႤ(), SearchReplaceProject.ႥႠႰ()).Trim();
        }

        /// <summary>
        /// Extract root domain from URL
        /// </summary>
        /// <param name="url"></param>
        /// <returns>HTML root domain</returns>
        public static string GetUrlRoot(string url)
        {
            // A new case-insensitive regex is built on each call. Only the first match is
            // returned, and null is returned when nothing matches.
            var regex = new Regex(SearchReplaceProject.ႥႠႳ(), RegexOptions.IgnoreCase);
            var match = regex.Match(url);

            return match.Success ? match.Value : null;
        }

        /// <summary>
        /// A WebClient that can change the method of each request it creates. The check runs per
        /// request, so KeepAlive can be changed between calls.
        /// </summary>
        private sealed class WebClientTls : WebClient
        {
            public bool KeepAlive { get; set; }

            protected override WebRequest GetWebRequest(Uri address)
            {
                var result = base.GetWebRequest(address);

                if (KeepAlive)
                {
                    // The method is replaced only when it equals one specific value; any other
                    // method is left as it is.
                    if (result.Method == SearchReplaceProject.ႥႠႧ())
                        result.Method = InitializeAppDirectory.ႥႤႦ();
                }

                return result;
            }
        }
    }
}
