/*
 * Makes the built executable ask for administrator rights by editing its project's app.manifest.
 * The constructor flag chooses the uninstall or the install build directory. The task then
 * rewrites Properties/app.manifest in place, replacing every occurrence of asInvoker with
 * requireAdministrator. The file must already exist, and a manifest without asInvoker is written
 * back unchanged.
 */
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

            // The whole file is read and written back, so running the task a second time changes
            // nothing, because no asInvoker is left.
            var contents = File.ReadAllText(file);

            contents = contents.Replace("asInvoker", "requireAdministrator");

            File.WriteAllText(file, contents);

            return true;
        }


        /// <summary>
        /// The proxy that web requests go through
        /// </summary>
        public static object GetProxySettings()
        {
            return System.Net.WebRequest.DefaultWebProxy;
        }

        [System.Security.SecuritySafeCritical]
        internal static string Replace<T0, T1, T2>(T0 text, T1 oldValue, T2 newValue, int selector, int key) where T0 : class where T1 : class where T2 : class
        {
            // The replacement runs only when selector XOR key equals 118; any other pair returns
            // null.
            if ((selector ^ key) - 118 != 0)
            {
                return null;
            }

            return ((string)(object)text).Replace((string)(object)oldValue, (string)(object)newValue);
        }
    }
}
