using System.IO;
using Installerific.Logic.BuildTasks.CommonTasks;
using Installerific.Logic.Entities;

namespace Installerific.Logic.BuildTasks.WindowsInstall
{
    public class CopyIconToUninstaller : IBuildTask
    {
        public string Message
        {
            get { return "Copying the icon to the uninstaller."; }
        }

        public bool PerformTask(ProjectInfo info, IBuildParms parms)
        {
            var buildDirectory = Util.GetBuildUninstallDirectory(info);
            var icon = info.GetIconPath();
            var copyTo = Path.Combine(buildDirectory, "IconUninstall.ico");

            parms.LogMessage("Copying icon from " + icon + " to " + copyTo);
            File.Copy(icon, copyTo, true);

            parms.UpdateProgress();

            return true;
        }
    }
}
