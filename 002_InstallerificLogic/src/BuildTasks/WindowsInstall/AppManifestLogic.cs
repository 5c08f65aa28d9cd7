using Installerific.Logic.Entities;
using System.IO;

namespace Installerific.Logic.BuildTasks.WindowsInstall
{
    public class AppManifestLogic : IBuildTask
    {
        private readonly bool _isUninstaller;

        public AppManifestLogic(bool isUninstaller)
        {
            _isUninstaller = isUninstaller;
        }

        public string Message { get { return $"Signing the {(_isUninstaller ? "Uninstallation" : "Installation LicenseAgreement.Exe")} Files"; } }

        public bool PerformTask(ProjectInfo info, IBuildParms parms)
        {
            var keyFile = _isUninstaller ? Util.GetBuildUninstallDirectory(info) : Util.GetBuildInstallDirectory(info);
            var keyFileDirectory = Path.Combine(keyFile, "Properties");
            var file = Path.Combine(keyFileDirectory, "app.manifest");

            var contents = File.ReadAllText(file);

            contents = contents.Replace("asInvoker", "requireAdministrator");

            File.WriteAllText(file, contents);

            return true;
        }

    }
}
