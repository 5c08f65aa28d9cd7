/*
 * Writes the project settings, with both FTP sections reset, to an indented JSON file and places
 * it as app.json in the build's uninstall directory. Two helpers join paths only for one selector
 * and key combination and hold launcher fields.
 */
#region

using System.IO;
using Newtonsoft.Json;
using KellermanSoftware.Common;
using Installerific.Logic.BuildTasks.Portable;
using Installerific.Logic.Entities;
using Installerific.Logic.BuildTasks.Chocolatey;

#endregion

namespace Installerific.Logic.BuildTasks.WindowsInstall
{
    public class CopyJsonFilesToUninstaller : IBuildTask
    {
        public string Message => "Copy Json Files";

        public bool PerformTask(ProjectInfo info, IBuildParms parms)
        {
            // Works on a serialized clone, so blanking the FTP sections below never alters the
            // caller's ProjectInfo, which the FTP upload task still reads.
            var copy = ObjectUtil.CloneWithSerialization(info);
            copy.PortableInfo.FtpInfo = new FTPInfo();
            copy.WindowsInfo.FtpInfo = new FTPInfo();

            var path = Path.Combine(info.ProjectDirectory, "console.json");
            var text = JsonConvert.SerializeObject(copy, Formatting.Indented);
            File.WriteAllText(path, text);

            var pathInfo = Util.GetBuildUninstallDirectory(info);
            var copyPath = Path.Combine(pathInfo, "app.json");

            // The JSON is first written in the project directory and then copied with overwrite,
            // so a rerun replaces an earlier app.json; the temporary console.json is then removed.
            File.Copy(path, copyPath, true);
            File.Delete(path);
            return true;
        }

        [System.Security.SecuritySafeCritical]
        internal static string Combine<T0, T1>(T0 first, T1 second, int selector, int key) where T0 : class where T1 : class
        {
            // Returns null unless selector XOR key is exactly 96, for example selector 0 with key
            // 96.
            if ((selector ^ key) - 96 != 0)
            {
                return null;
            }

            return Path.Combine((string)(object)first, (string)(object)second);
        }

        internal struct LauncherValues
        {
            internal string File;

            internal string SplashName;

            internal string Parameters;
        }
    }
}
