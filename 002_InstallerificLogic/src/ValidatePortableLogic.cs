/*
 * Checks a project's settings before a portable build and reports every problem at once instead of
 * stopping at the first. ValidateProject creates one StringBuilder and passes it to
 * ValidateProjectBasic, which runs the basic, portable, web page and license checks in turn, each
 * appending one line per problem. The collected text goes to the build log when it is not empty
 * and is stored in parms.Results, and the project counts as valid only when that text is empty.
 * The checks read ProjectInfo and the file system but change neither.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Text;
using Installerific.Logic.BuildTasks;
using Installerific.Logic.BuildTasks.CommonTasks;
using Installerific.Logic.BuildTasks.CommonTasks.Interfaces;
using Installerific.Logic.BuildTasks.Portable;
using Installerific.Logic.BuildTasks.WindowsInstall;
using Installerific.Logic.Entities;
using Installerific.Logic.Services;

namespace Installerific.Logic
{
    public class ValidatePortableLogic
    {
        /// <summary>
        /// Progress is reported once after all checks, not once per check. For example, a missing
        /// ProductName and Author give two lines in Results and a false return.
        /// </summary>
        public bool ValidateProject(ProjectInfo info, IBuildParms parms)
        {
            parms.LogMessage("Validating Portable inputs");


            var sb = new StringBuilder();
            ValidateProjectBasic(info, sb);
            parms.UpdateProgress();

            if (sb.Length > 0)
            {
                parms.LogMessage(sb.ToString());
            }

            // Results is assigned even on success, where it becomes an empty string, so messages
            // from an earlier run don't remain.
            parms.Results = sb.ToString();
            return string.IsNullOrEmpty(parms.Results);
        }


        private void ValidateProjectBasic(ProjectInfo info, StringBuilder sw)
        {
            ValidateProjectDotJson(info, sw);
            ValidateFieldsPortable(info, sw);
            ValidateWebPagesInfo(info, sw);
            ValidateLicenseInfo(info, sw);

            // The splash image is optional, so it is checked only when a name is given. It is
            // resolved against MediaDirectory, so media plus splash.png checks media\splash.png,
            // while an absolute SplashName replaces the directory, as Path.Combine does.
            if (!string.IsNullOrEmpty(info.PortableInfo.SplashName))
            {
                var splash = Path.Combine(info.MediaDirectory, info.PortableInfo.SplashName);
                if (!File.Exists(splash))
                {
                    sw.AppendLine("Splash file not found at location " + splash);
                }
            }
        }


        /// <summary>
        /// Only the product page is required here, and the other pages in WebPagesInfo may be
        /// empty.
        /// </summary>
        private static void ValidateWebPagesInfo(ProjectInfo info, StringBuilder sb)
        {
            if (string.IsNullOrEmpty(info.WebPagesInfo.ProductWebPage))
            {
                sb.AppendLine("WebPagesInfo.ProductWebPage needed in Installerific.OSS.json");
            }
        }

        private static  void ValidateLicenseInfo(ProjectInfo info, StringBuilder sb)
        {
            if (string.IsNullOrEmpty(info.LicenseInfo.LicenseAgreement))
            {
                sb.AppendLine(ValidationStrings.ValidateProductLicenseAgreement);
            }
        }


        /// <summary>
        /// Null and empty strings are treated the same for every field checked here.
        /// </summary>
        private static void ValidateProjectDotJson(ProjectInfo info, StringBuilder sb)
        {
            if (string.IsNullOrEmpty(info.ProductName))
            {
                sb.AppendLine(ValidationStrings.ValidateProductNameMissing);
            }

            if (string.IsNullOrEmpty(info.Author))
            {
                sb.AppendLine(ValidationStrings.ValidateProductAuthor);
            }

            if (string.IsNullOrEmpty(info.Summary))
            {
                sb.AppendLine(ValidationStrings.ValidateProductSummaryMissing);
            }

            if (string.IsNullOrEmpty(info.ProjectDirectory))
            {
                sb.AppendLine("No Project Directory Detected");
            }

            // The existence check runs only when a path is set, so an empty location yields one
            // message, not two.
            if (string.IsNullOrEmpty(info.EXELocation))
            {
                sb.AppendLine("No Exe Location Set");
            }
            else
            {
                if (!File.Exists(info.EXELocation))
                {
                    sb.AppendLine("Exe File not found at location " + info.EXELocation);
                }
            }
        }


        private static void ValidateFieldsPortable(ProjectInfo info, StringBuilder sb)
        {
            if (string.IsNullOrEmpty(info.PortableInfo.Category))
            {
                sb.AppendLine("Portable Chocolatey Category missing (example is VideoPlayer for VLC)");
            }
            if (string.IsNullOrEmpty(info.PortableInfo.Language))
            {
                sb.AppendLine("Portable Chocolatey Language missing (example is English)");
            }

            // Empty and unparseable versions get different messages, and the parse is skipped for
            // empty values.
            if (string.IsNullOrEmpty(info.FileVersion))
            {
                sb.AppendLine("FileVersion missing");
            }
            else if (!IsValidVersion(info.FileVersion))
            {
                sb.AppendLine("FileVersion is not a valid version");
            }

            if (string.IsNullOrEmpty(info.ProductVersion))
            {
                sb.AppendLine("ProductVersion missing");
            }
            else if (!IsValidVersion(info.ProductVersion))
            {
                sb.AppendLine("ProductVersion is not a valid version");
            }

            if (string.IsNullOrEmpty(info.PortableInfo.PortableApplicationId))
            {
                sb.AppendLine("Portable Chocolatey Id is missing which should be all small case (example is vlc for VLC)");
            }

            // EndsWith(string) is case-sensitive and uses the current culture, so a name ending in
            // .EXE is reported.
            if (!string.IsNullOrEmpty(info.PortableInfo.PortableInstallationExecutableName))
            {
                if (!info.PortableInfo.PortableInstallationExecutableName.EndsWith(".exe"))
                {
                    sb.AppendLine("Portable Installation File should end with .exe" );
                }
            }
            else
            {
                sb.AppendLine("Portable Installation File must be specified");
            }
        }

        private static bool IsValidVersion(string version)
        {
            Version parsed;
            return Version.TryParse(version, out parsed);
        }
    }
}
