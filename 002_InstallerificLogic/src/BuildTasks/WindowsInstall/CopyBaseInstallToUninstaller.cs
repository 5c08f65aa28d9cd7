/*
 * Rebuilds the uninstall build folder by deleting and recreating it, then copying in the base
 * install folder, which comes from the build parameters or else the defaults. The base install
 * must already exist, so it has to be built before this task runs.
 */
using System.IO;
using Installerific.Logic.BuildTasks.CommonTasks;
using Installerific.Logic.Entities;
using KellermanSoftware.Common;

namespace Installerific.Logic.BuildTasks.WindowsInstall
{
    public class CopyBaseInstallToUninstaller : IBuildTask
    {
        public string Message
        {
            get { return "Copying uninstall application."; }
        }

        public bool PerformTask(ProjectInfo info, IBuildParms parms)
        {
            string baseInstallDirectory;
            var buildDirectory = Util.GetBuildUninstallDirectory(info);

            // Clearing the folder first keeps files from an earlier build out of the new copy.
            RenameProjectToUninstall.DeleteDirectory(buildDirectory);

            Directory.CreateDirectory(buildDirectory);

            if (string.IsNullOrEmpty(parms.OverrideBaseInstallDirectory))
            {
                baseInstallDirectory = Defaults.GetBaseInstallFolder();
            }
            else
            {
                baseInstallDirectory = parms.OverrideBaseInstallDirectory;
            }


            // This check runs after the build folder has been wiped, so a missing base install
            // leaves that folder empty.
            if (!Directory.Exists(baseInstallDirectory))
            {
                throw new DirectoryNotFoundException(baseInstallDirectory + "\\Base Install does not exist.  Please build Base Install first.");
            }

            FileUtil.CopyDirectory(baseInstallDirectory, buildDirectory);

            return true;
        }

        [System.Security.SecuritySafeCritical]
        internal static void Ⴀ()
        {
            // Sets up the string table of the hidden strings; that table is not part of the sources
        }
    }
}
