/*
 * Copies the project's icon into the uninstall build folder as IconUninstall.ico, logs both paths
 * and advances progress; TransformPath separately applies one path or string operation chosen by a
 * selector and key.
 */
using System.IO;
using System.Linq;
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
            // Overwrite is true, so an icon left by an earlier build is replaced instead of
            // raising an IOException.
            File.Copy(icon, copyTo, true);

            parms.UpdateProgress();

            return true;
        }

        [System.Security.SecuritySafeCritical]
        internal static string TransformPath<T0>(T0 value, int selector, char key) where T0 : class
        {
            // The double cast throws InvalidCastException when value is not a string.
            string text = (string)(object)value;
            // The operation is chosen by XOR-ing selector with key and subtracting 41; any result
            // other than 0 to 3 or 66 returns null.
            switch ((selector ^ key) - 41)
            {
                case 0:
                    return Path.GetFullPath(text);
                case 1:
                    return Path.GetFileName(text);
                case 2:
                case 66:
                    return text == null ? null : string.Concat(text.Where(c => !Path.GetInvalidFileNameChars().Contains(c)));
                case 3:
                    return text?.Trim();
                default:
                    return null;
            }
        }
    }
}
