using Installerific.Logic.BuildTasks.WindowsInstall;
using Installerific.Logic.Entities;
using KellermanSoftware.Common;

namespace Installerific.Logic.BuildTasks.CommonTasks
{
    public class InitializeAppDirectory : IBuildTask
    {
        public string Message => "Initializing the application directory";
        public bool PerformTask(ProjectInfo info, IBuildParms parms)
        {
            var appDir = Util.GetAppDirectory(info);

            RenameProjectToUninstall.Rename(appDir);

            DigitalSigning.Sign(appDir);

            return true;
        }
    }
}
