/*
 * Signs the built executable, or the generated uninstaller, by running signtool.exe from the data
 * folder under the base directory that MsBuildRunner reports. When no signing key is configured,
 * signing is skipped and the task reports success. The key is passed as a subject name with
 * automatic certificate selection, and a password is added only when one is set. On a nonzero exit
 * code, the task records the full command line in parms.Results with the password masked, and
 * returns false.
 */
namespace Installerific.Logic.BuildTasks.CommonTasks
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using Installerific.Logic.BuildTasks.Chocolatey;
    using Installerific.Logic.BuildTasks.Portable;
    using Installerific.Logic.BuildTasks.WindowsInstall;
    using Installerific.Logic.Entities;

    public class DigitalSigning : IBuildTask
    {
        private readonly bool m_isUninstaller;

        /// <summary>
        /// The flag chooses the target: Uninstall.exe in the app directory, or the tag-expanded
        /// executable in the install directory.
        /// </summary>
        public DigitalSigning(bool isUninstaller = false)
        {
            m_isUninstaller = isUninstaller;
        }

        public string Message
        {
            get { return "Signing"; }
        }

        public bool PerformTask(ProjectInfo info, IBuildParms parms)
        {
            string directory;
            string filePath;
            // A null or empty key means signing is off, and returning true lets the build
            // continue.
            if (string.IsNullOrEmpty(info.BuildOptions.DigitalSigningKey))
            {
                parms.LogMessage(@"? Digital signing not enabled");
                return true;
            }

            var signtoolPath = Path.Combine(Path.Combine(MsBuildRunner.GetBaseDirectory(), "data"), "signtool.exe");

            if (m_isUninstaller)
            {
                directory = Util.GetAppDirectory(info);
            }
            else
            {
                directory = Util.GetInstallDirectory(info);
            }

            if (m_isUninstaller)
            {
                filePath = Path.Combine(directory, "Uninstall.exe");
            }
            else
            {
                // Tags are replaced after the path is combined, so tags in the executable name
                // resolve to the real file name before signing.
                filePath = ReplaceTagLogic.ReplaceTags(info, Path.Combine(directory, Util.GetExecutableName(info)));
            }

            string signtoolArgs;
            if (string.IsNullOrEmpty(info.BuildOptions.DigitalSigningPassword))
            {
                signtoolArgs = string.Format("sign /a /n \"{0}\" \"{1}\"", info.BuildOptions.DigitalSigningKey, filePath);
            }
            else
            {
                signtoolArgs = string.Format("sign /a /n \"{0}\" /p \"{1}\" \"{2}\"", info.BuildOptions.DigitalSigningKey, info.BuildOptions.DigitalSigningPassword, filePath);
            }

            var exitCode = CopyApplicationFiles.RunProcess(signtoolPath, signtoolArgs, ProcessWindowStyle.Hidden, true);
               
            if (exitCode != 0)
            {
                // Masking uses plain string replacement, so every occurrence of the password text
                // in the arguments is hidden before it is logged.
                var loggedArgs = string.IsNullOrEmpty(info.BuildOptions.DigitalSigningPassword)
                    ? signtoolArgs
                    : signtoolArgs.Replace(info.BuildOptions.DigitalSigningPassword, "********");
                parms.LogMessage("! Signing code failed");
                parms.Results = signtoolPath + " " + loggedArgs + " return code " + exitCode;
            }

            return exitCode == 0;
        }

        [System.Security.SecuritySafeCritical]
        internal static void CreateDirectory<T0>(T0 directory, int selector, int key) where T0 : class
        {
            if ((selector ^ key) - 93 == 0)
            {
                Directory.CreateDirectory((string)(object)directory);
            }
        }

        internal struct RegistryActionDetails
        {
            internal string Category;

            internal string ValueType;
        }
    }
}
