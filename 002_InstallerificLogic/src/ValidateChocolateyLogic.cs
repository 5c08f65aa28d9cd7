/*
 * Checks a ProjectInfo for everything a Chocolatey package needs and reports each problem as one
 * line of text. ValidateProject runs a fixed sequence of checks (project, EULA, web pages,
 * Chocolatey metadata, package fields), and each one appends its messages to a shared
 * StringBuilder. None of the checks stops early, so a single run lists every problem at once.
 * Several checks use the network: URLs are probed to see whether they exist, and the icon is
 * downloaded to a temporary file so its pixel size can be read.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Installerific.Logic.Entities;
using KellermanSoftware.Common;

namespace Installerific.Logic
{
    public class ValidateChocolateyLogic
    {
        /// <summary>
        /// Returns true only when no check appended anything. In that case parms.Results is set to
        /// the empty string; otherwise it holds the newline-separated messages, which are also
        /// logged. UpdateProgress is called once, after all checks have run.
        /// </summary>
        public bool ValidateProject(ProjectInfo info, IBuildParms parms)
        {
            parms.LogMessage("Validating Chocolatey options...");

            StringBuilder stringBuilder = new StringBuilder();

            ValidateChocolately(info, stringBuilder);

            parms.UpdateProgress();
            
            if (stringBuilder.Length > 0)
            {
                parms.LogMessage(stringBuilder.ToString());
            }

            parms.Results = stringBuilder.ToString();
            return String.IsNullOrEmpty(parms.Results);

        }

        /// <summary>
        /// Each helper only appends to the builder and never reads it, so the helpers are
        /// independent. Their order here decides the order in which messages appear in Results.
        /// </summary>
        private void ValidateChocolately(ProjectInfo projectInfo, StringBuilder stringBuilder)
        {
            Project(projectInfo, stringBuilder);
            Eula(projectInfo, stringBuilder);
            WebPage(projectInfo, stringBuilder);
            Chocolatey(projectInfo, stringBuilder);
            RequiredFields(projectInfo, stringBuilder);
        }

        /// <summary>
        /// These checks use String.IsNullOrEmpty, so null and "" fail but a whitespace-only value
        /// passes. The ApiKey check runs on every validation, not only when uploading.
        /// </summary>
        private void RequiredFields(ProjectInfo info, StringBuilder sb)
        {
            // Package
            if (String.IsNullOrEmpty(info.ChocolateyInfo.ApiKey))
            {
                sb.AppendLine("Chocolatey must have an ApiKey set in the Package tab if you want to upload a choco to Chocolatey.org");
            }

            if (String.IsNullOrEmpty(info.ChocolateyInfo.Authors))
            {
                sb.AppendLine("Chocolatey must have Authors in the Package tab");
            }

            if (String.IsNullOrEmpty(info.ChocolateyInfo.Owners))
            {
                sb.AppendLine("Chocolatey Extended Metadata: Owner must be specified in the Package tab");
            }
        }

        /// <summary>
        /// The Package Name format is checked only when a name is present, so a missing name
        /// produces just one message.
        /// </summary>
        private void Chocolatey(ProjectInfo info, StringBuilder sb)
        {
            if (String.IsNullOrEmpty(info.ChocolateyInfo.ChocolateyApplicationId))
            {
                sb.AppendLine("Chocolatey must have a Package Name (unique id) in the Package tab");
            }
            else if (!Regex.IsMatch(info.ChocolateyInfo.ChocolateyApplicationId, "^[a-z0-9.-]+$"))
            {
                sb.AppendLine("Chocolatey Package Name may only contain lowercase letters, numbers, dots and dashes");
            }

            if (String.IsNullOrEmpty(info.ChocolateyInfo.ReleaseNotes))
            {
                sb.AppendLine("Chocolatey must have Software Release Notes in the Package tab");
            }

            if (String.IsNullOrEmpty(info.ChocolateyInfo.HowToVerifyText))
            {
                sb.AppendLine("Chocolatey must have Verification Text in the Package tab");
            }

            if (String.IsNullOrEmpty(info.ChocolateyInfo.Tags))
            {
                sb.AppendLine("Chocolatey must have Tags in the Package tab");
            }

            // The icon checks form an else-if chain, so only the first failing step is reported.
            // The network request and the download run only after the cheap syntax and https
            // checks pass.
            if (String.IsNullOrEmpty(info.ChocolateyInfo.IconURL))
            {
                sb.AppendLine("Chocolatey must have Icon URL in the Package tab");
            }
            else if (!KellermanSoftware.Common.Validation.IsValidURL(info.ChocolateyInfo.IconURL))
            {
                sb.AppendLine("Icon URL is not a valid URL");
            }
            else if (!info.ChocolateyInfo.IconURL.StartsWith("https://"))
            {
                sb.AppendLine("Icon URL must use https");
            }
            else if (!WebUtil.WebPageExists(info.ChocolateyInfo.IconURL))
            {
                sb.AppendLine("Icon URL does not exist: " + info.ChocolateyInfo.IconURL);
            }
            else if (!ValidateIcon(info.ChocolateyInfo.IconURL))
            {
                sb.AppendLine("Icon URL is not valid or is smaller than 128 x 128");
            }
        }

        /// <summary>
        /// Downloads the image to a randomly named file in the temp folder, reads its size, and
        /// deletes the file before comparing. Both sides must be at least 128: 128x128 passes,
        /// while 256 wide by 64 high fails on the height test.
        /// </summary>
        private bool ValidateIcon(string url)
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            WebUtil.DownloadFile(url, file);
            Size iconSize = IconUtil.GetImageSizeFromIcon(file);
            File.Delete(file);
            if (iconSize.Height < 128) return false;

            return iconSize.Width >= 128;
        }

        /// <summary>
        /// Checks the general project fields. Each field is tested separately, so one project can
        /// collect several messages here.
        /// </summary>
        private void Project(ProjectInfo info, StringBuilder sb)
        {
            if (String.IsNullOrEmpty(info.ProjectDirectory))
            {
                sb.AppendLine("Project directory not specified");
            }

            if (String.IsNullOrEmpty(info.EXELocation))
            {
                sb.AppendLine("EXE location not set");
            }
            else
            {
                // The file is looked up on disk only when a path was given, so an empty path gives
                // "not set" rather than "does not exist".
                if (!System.IO.File.Exists(info.EXELocation))
                {
                    sb.AppendLine("EXE location does not exist: " + info.EXELocation);
                }
            }

            if (String.IsNullOrEmpty(info.Summary))
            {
                sb.AppendLine("Project summary not specified");
            }

            if (String.IsNullOrEmpty(info.Description))
            {
                sb.AppendLine("Project description not specified");
            }
            else
            {
                // The description must be at least 255 characters long: 254 characters produces
                // the message, and 255 passes.
                if (info.Description.Length < 255)
                {
                    sb.AppendLine("Project description under 255 characters");                    
                }
            }

            if (String.IsNullOrEmpty(info.ProductName))
            {
                sb.AppendLine("Project product name not specified");
            }

            if (String.IsNullOrEmpty(info.FileVersion))
            {
                sb.AppendLine("Project file version not specified");
            }
            else
            {
                // Version strings are checked with IsValidVersion only when they are non-empty.
                // File version and product version are validated independently.
                if (!KellermanSoftware.Common.Validation.IsValidVersion(info.FileVersion))
                {
                    sb.AppendLine("Project File Version is not valid version number");
                }
            }

            if (String.IsNullOrEmpty(info.ProductVersion))
            {
                sb.AppendLine("Project product version not specified");
            }
            else
            {
                if (!KellermanSoftware.Common.Validation.IsValidVersion(info.ProductVersion))
                {
                    sb.AppendLine("Project Product Version is not valid version number");
                }
            }
        }

        /// <summary>
        /// The EULA URL follows a three-step chain: empty, then bad syntax, then unreachable. Only
        /// the first failing step adds a message, and the page request happens only for a
        /// well-formed URL.
        /// </summary>
        private void Eula(ProjectInfo info, StringBuilder sb)
        {
            if (String.IsNullOrEmpty(info.LicenseInfo.Copyright))
            {
                sb.AppendLine("Copyright not specified");
            }

            if (String.IsNullOrEmpty(info.LicenseInfo.LicenseURL))
            {
                sb.AppendLine("EULA URL not specified");
            }
            else if (!KellermanSoftware.Common.Validation.IsValidURL(info.LicenseInfo.LicenseURL))
            {
                sb.AppendLine("EULA URL is not a valid URL");
            }
            else
            {
                if (!WebUtil.WebPageExists(info.LicenseInfo.LicenseURL))
                {
                    sb.AppendLine("Invalid EULA URL:" + info.LicenseInfo.LicenseURL);
                }
            }

            // An empty LicenseAgreement is reported as the EULA not being accepted.
            if (String.IsNullOrEmpty(info.LicenseInfo.LicenseAgreement))
            {
                sb.AppendLine("EULA not accepted");
            }
        }

        /// <summary>
        /// The product web page is required. The help page and source URL are optional, and an
        /// empty value skips them entirely. When they are given, they go through the same
        /// syntax-then-reachability chain as the product page.
        /// </summary>
        private void WebPage(ProjectInfo info, StringBuilder sb)
        {
            if (String.IsNullOrEmpty(info.WebPagesInfo.ProductWebPage))
            {
                sb.AppendLine("Product web page not specified");
            }
            else if (!KellermanSoftware.Common.Validation.IsValidURL(info.WebPagesInfo.ProductWebPage))
            {
                sb.AppendLine("Product web page is not a valid URL");
            }
            else
            {
                if (!WebUtil.WebPageExists(info.WebPagesInfo.ProductWebPage))
                {
                    sb.AppendLine("Product web page is invalid: " + info.WebPagesInfo.ProductWebPage);
                }
            }


            if (String.IsNullOrEmpty(info.WebPagesInfo.HelpWebPage))
            {
                //not required
            }
            else if (!KellermanSoftware.Common.Validation.IsValidURL(info.WebPagesInfo.HelpWebPage))
            {
                sb.AppendLine("Help web page is not a valid URL");
            }
            else
            {
                if (!WebUtil.WebPageExists(info.WebPagesInfo.HelpWebPage))
                {
                    sb.AppendLine("Help web page is invalid: " + info.WebPagesInfo.HelpWebPage);
                }
            }

            if (String.IsNullOrEmpty(info.WebPagesInfo.ProjectSourceURL))
            {
                //not required
            }
            else if (!KellermanSoftware.Common.Validation.IsValidURL(info.WebPagesInfo.ProjectSourceURL))
            {
                sb.AppendLine("Project source URL is not a valid URL");
            }
            else
            {
                if (!WebUtil.WebPageExists(info.WebPagesInfo.ProjectSourceURL))
                {
                    sb.AppendLine("Project source URL page is invalid: " + info.WebPagesInfo.ProjectSourceURL);
                }
            }
        }

    }
}
