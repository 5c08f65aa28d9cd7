/*
 * Rebuilds the project's build install directory from a base install folder, taken from the
 * parameters' override path or from BaseInstall under the current working directory.
 */
using System;
using System.IO;
using Installerific.Logic.Entities;
using KellermanSoftware.Common;

namespace Installerific.Logic.BuildTasks.CommonTasks
{
    public class CopyBaseInstallToInstall : IBuildTask
    {
        public string Message
        {
            get { return "----> Moving Base Project to Install"; }
        }

        public bool PerformTask(ProjectInfo info, IBuildParms parms)
        {
            var directory = Util.GetBuildInstallDirectory(info);

            WindowsInstall.RenameProjectToUninstall.DeleteDirectory(directory);

            string sourceFolder;

            // A null or empty override falls back to the working directory, so the result depends
            // on where the process was started.
            if (string.IsNullOrEmpty(parms.OverrideBaseInstallDirectory))
            {
                sourceFolder = Path.Combine(Environment.CurrentDirectory, "BaseInstall");
            }
            else
            {
                sourceFolder = parms.OverrideBaseInstallDirectory;
            }

            // This check runs after the target was already passed to DeleteDirectory, so a missing
            // source throws with the target already affected.
            if (!Directory.Exists(sourceFolder)) throw new DirectoryNotFoundException(sourceFolder + " - Could not find the BaseInstall folder.");
            FileUtil.CopyDirectory(sourceFolder, directory);

            // Never returns false; failures surface only as exceptions.
            return true;
        }
    }
}
