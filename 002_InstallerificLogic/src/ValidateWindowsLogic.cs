/*
 * Validates a ProjectInfo before a Windows build by running independent checks that each append
 * one line per problem to a shared StringBuilder. Every check runs even after another fails, so
 * all problems are reported together. The text is logged, stored in parms.Results, and the project
 * counts as valid only when that text is empty. Some checks touch the file system and a web page.
 */
using System;
using System.IO;
using System.Text;
using Installerific.Logic.Entities;
using KellermanSoftware.Common;

namespace Installerific.Logic
{
    public class ValidateWindowsLogic
    {
        public bool ValidateProject(ProjectInfo info, IBuildParms parms)
        {
            parms.LogMessage("Validating ...");

            StringBuilder sb = new StringBuilder();

            ValidateInfo(info, sb);
            parms.UpdateProgress();

            // Results is assigned even when empty, so a passing run clears text left by an earlier
            // run.
            if (sb.Length > 0)
                parms.LogMessage(sb.ToString());

            parms.Results = sb.ToString();

            // Two failures, such as no product name and no author, give two lines and return
            // false.
            return String.IsNullOrEmpty(parms.Results);
        }

        void ValidateInfo(ProjectInfo info, StringBuilder sb)
        {
            ValidateProductInfo(info, sb);
            ValidateWebPageInfo(info, sb);
            ValidateWindowsInfo(info, sb);
            ValidateLicenseInfo(info, sb);
            ValidateInstallGuid(info, sb);
        }

        void ValidateInstallGuid(ProjectInfo info, StringBuilder sb)
        {
            // Only Guid.Empty fails; any other guid passes.
            if (info.BuildOptions.InstallGuid == Guid.Empty)
                sb.AppendLine("Install guid has not been generated");
        }

        void ValidateLicenseInfo(ProjectInfo info, StringBuilder sb)
        {
            if (String.IsNullOrEmpty(info.LicenseInfo.LicenseAgreement))
                sb.AppendLine("License agreement not found");
        }

        void ValidateWindowsInfo(ProjectInfo info, StringBuilder sb)
        {
            if (String.IsNullOrEmpty(info.WindowsInfo.WindowsApplicationID))
                sb.AppendLine("Application id has not been generated");

            if (String.IsNullOrEmpty(info.WindowsInfo.WindowsInstallationExecutableName))
                sb.AppendLine("Installer executable name is not set");
            else
            {
                // EndsWith here is case-sensitive, so a name ending in ".EXE" is reported.
                if (!info.WindowsInfo.WindowsInstallationExecutableName.EndsWith(".exe"))
                    sb.AppendLine("Installer executable name must end with .exe");
            }

            if (String.IsNullOrEmpty(info.WindowsInfo.Contact))
                sb.AppendLine("Contact is not set");
        }

        static void ValidateProductInfo(ProjectInfo info, StringBuilder sb)
        {
            if (String.IsNullOrEmpty(info.ProjectDirectory))
                sb.AppendLine("Project directory is not set");

            if (String.IsNullOrEmpty(info.EXELocation))
                sb.AppendLine("EXE Location is not set");
            else
            {
                // File existence is checked only once a path is set, so each path problem yields
                // one message.
                if (!File.Exists(info.EXELocation))
                    sb.AppendLine("EXE Location at " + info.EXELocation + " does not exist");
            }

            if (String.IsNullOrEmpty(info.ProductName))
                sb.AppendLine("Product name is not set");

            // Versions use IsNullOrWhiteSpace, so a blank version counts as unset, unlike the name
            // and author checks.
            if (String.IsNullOrWhiteSpace(info.FileVersion))
                sb.AppendLine("File version is not set");

            // The not-set and not-valid messages are exclusive; IsValidVersion is only called on
            // non-blank text.
            if (!String.IsNullOrWhiteSpace(info.FileVersion) && !info.FileVersion.IsValidVersion())
                sb.AppendLine("File version is not a valid version");

            if (String.IsNullOrWhiteSpace(info.ProductVersion))
                sb.AppendLine("Product version is not set");

            if (!String.IsNullOrWhiteSpace(info.ProductVersion) && !info.ProductVersion.IsValidVersion())
                sb.AppendLine("Product version is not a valid version");

            if (String.IsNullOrEmpty(info.Author))
                sb.AppendLine("Author is not set");
        }

        static void ValidateWebPageInfo(ProjectInfo info, StringBuilder sb)
        {

            if (String.IsNullOrEmpty(info.WebPagesInfo.ProductWebPage))
                sb.AppendLine("Product web page is not set");
            else
            {
                // The page is looked up only when set, so an empty value gives just the not-set
                // message.
                if (WebUtil.WebPageExists(info.WebPagesInfo.ProductWebPage) == false)
                    sb.AppendLine("Product web page could not be loaded");
            }
        }
    }
}
