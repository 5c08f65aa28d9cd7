/*
 * Copies an optional image.ico from the project's media directory into the tools folder of the
 * build install directory. Whether or not the icon exists, it advances progress once and reports
 * success.
 */
using Installerific.Logic.Entities;
using Installerific.Logic.BuildTasks.Chocolatey;
using Installerific.Logic.BuildTasks.WindowsInstall;
using System.IO;

namespace Installerific.Logic.BuildTasks.CommonTasks
{
    public class CopyIconLogic : IBuildTask
    {
        public string Message { get { return "Copy Icon"; } }

        public bool PerformTask(ProjectInfo info, IBuildParms parms)
        {
            string iconFileSource = Path.Combine(info.MediaDirectory, "image.ico");

            // With no icon present, the copy is skipped and the task still succeeds.
            if (File.Exists(iconFileSource))
            {
                parms.LogMessage("Copy " + iconFileSource);
                var buildFolder = Util.GetBuildInstallDirectory(info);
                var folderDestination = Path.Combine(buildFolder, "tools");
                var fileDestination = Path.Combine(folderDestination, "image.ico");
                // Overwriting replaces an icon from an earlier build. File.Copy does not create
                // the tools folder, so it must already exist.
                File.Copy(iconFileSource, fileDestination, true);
            }


            parms.UpdateProgress();

            return true;
        }
    }
}
