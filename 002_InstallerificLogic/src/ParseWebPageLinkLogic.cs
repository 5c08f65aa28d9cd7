/*
 * Scans the product page's HTML with one regex, turns each link into an absolute web address and
 * files it under the first matching category whose field is still empty. Categories are tried in a
 * fixed order, so a link mentioning both FAQ and support lands in the FAQ page.
 */
using System;
using System.Text.RegularExpressions;
using Installerific.Logic.Entities;

namespace Installerific.Logic
{
    /// <summary>
    /// Fills the project's empty web page links (support, help, FAQ, forums, about, buy now, source, licence) from the
    /// links of the product's web page, by the words in each link's address or text.
    /// </summary>
    public class ParseWebPageLinkLogic
    {
        /// <summary>
        /// The href must be quoted and contain no quote or '#', so an anchor whose address carries
        /// a fragment does not match at all. The link text runs lazily to the first closing tag,
        /// across lines because of Singleline.
        /// </summary>
        private static readonly Regex Anchor = new Regex(@"<a\s[^>]*?href\s*=\s*[""'](?<href>[^""'#]+)[""'][^>]*>(?<text>.*?)</a>",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        public void ParseWebLinks(ProjectInfo info, string page)
        {
            // If the product page is not an absolute address, baseUri stays null and only absolute
            // links are kept.
            Uri.TryCreate(info.WebPagesInfo.ProductWebPage, UriKind.Absolute, out Uri baseUri);

            foreach (Match match in Anchor.Matches(page))
            {
                string url = GetAbsoluteUrl(baseUri, match.Groups["href"].Value.Trim());
                if (url == null)
                    continue;

                string words = (match.Groups["href"].Value + " " + match.Groups["text"].Value).ToLowerInvariant();
                WebPagesInfo links = info.WebPagesInfo;

                // Each test also needs its field to be empty. When the field is already filled the
                // chain moves on, so a second source-hosting link whose words contain docs can
                // still land in the help page.
                if (Has(words, "github.com", "gitlab.com", "bitbucket.org", "sourceforge.net", "source code") && string.IsNullOrEmpty(links.ProjectSourceURL))
                    links.ProjectSourceURL = url;
                else if (Has(words, "licen") && string.IsNullOrEmpty(info.LicenseInfo.LicenseURL))
                    info.LicenseInfo.LicenseURL = url;
                else if (Has(words, "faq") && string.IsNullOrEmpty(links.FaqWebPage))
                    links.FaqWebPage = url;
                else if (Has(words, "forum") && string.IsNullOrEmpty(links.ForumsWebPage))
                    links.ForumsWebPage = url;
                else if (Has(words, "support", "contact") && string.IsNullOrEmpty(links.SupportWebPage))
                    links.SupportWebPage = url;
                else if (Has(words, "help", "docs", "documentation", "manual") && string.IsNullOrEmpty(links.HelpWebPage))
                    links.HelpWebPage = url;
                else if (Has(words, "buy", "purchase", "order", "pricing") && string.IsNullOrEmpty(links.BuyNowWebPage))
                    links.BuyNowWebPage = url;
                else if (Has(words, "about") && string.IsNullOrEmpty(links.AboutWebPage))
                    links.AboutWebPage = url;
            }
        }

        private static bool Has(string words, params string[] keys)
        {
            foreach (string key in keys)
            {
                // Plain ordinal substring search, so licen covers both spellings and partial words
                // count too.
                if (words.Contains(key))
                    return true;
            }

            return false;
        }

        /// <summary>The link as an absolute http(s) address, relative links taken from the product page; null for other links.</summary>
        private static string GetAbsoluteUrl(Uri baseUri, string href)
        {
            Uri uri;
            // An href without :// such as faq.html is resolved against the product page, so a page
            // in folder app/ gives the faq.html in that same folder.
            if (!href.Contains("://") || !Uri.TryCreate(href, UriKind.Absolute, out uri))
            {
                if (baseUri == null || !Uri.TryCreate(baseUri, href, out uri))
                    return null;
            }

            return uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps ? uri.ToString() : null;
        }
    }
}
