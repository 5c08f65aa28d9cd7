/*
 * Packs the top-level files of a project's install directory into one zip saved in that same
 * directory; PerformTask finds the directory, adds each file, names the archive from the
 * executable name plus the zip extension after tag replacement, and saves it.
 */
using System.IO;
using Installerific.Logic.Entities;
using Ionic.Zip;

namespace Installerific.Logic.BuildTasks.CommonTasks
{
    /// <summary>
    /// Create a zip of all the output for an installer
    /// </summary>
    public class ZipInstall : IBuildTask
    {
        public string Message => "Zipping the install files";

        public bool PerformTask(ProjectInfo info, IBuildParms parms)
        {
            var dir = Util.GetInstallDirectory(info);

            using (var zipFile = new ZipFile())
            {
                // Subfolders are skipped; the list is taken before saving, so an archive left by
                // an earlier run is included but the new one is not.
                var allFiles = Directory.GetFiles(dir, "*.*", SearchOption.TopDirectoryOnly);

                foreach (var file in allFiles)
                {
                    zipFile.AddFile(file, string.Empty);
                }

                var filename = ReplaceTagLogic.ReplaceTags(info, Util.GetExecutableName(info) + BuildWindowsDefaults.ZipExtension);

                //Save it
                zipFile.Save(Path.Combine(dir, filename));
            }

            // Success is always reported; any failure reaches the caller as an exception from the
            // calls above.
            return true;
        }

        [System.Security.SecuritySafeCritical]
        internal static System.Collections.Generic.IEnumerable<string> GetFiles<T0, T1>(T0 directory, T1 pattern, SearchOption option, int selector, int key) where T0 : class where T1 : class
        {
            if ((selector ^ key) - 126 != 0)
            {
                return null;
            }

            return Directory.GetFiles((string)(object)directory, (string)(object)pattern, option);
        }
    }
}
