/*
 * Build task that gives the project a fresh application directory: it resolves the directory path
 * from the project info, passes it to RenameProjectToUninstall's delete helper, then creates it
 * again. PerformTask always returns true, so a failure can only reach the caller as an exception.
 */
using System.IO;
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

            // Runs before CreateDirectory, so the directory is rebuilt rather than reused as it
            // stood.
            RenameProjectToUninstall.DeleteDirectory(appDir);

            // Directory.CreateDirectory also creates any missing parent directories and does
            // nothing if the path already exists.
            Directory.CreateDirectory(appDir);

            return true;
        }

        internal static string Ⴍ(long index, object value, int offset, int key)
        {
            // The string table this accessor reads is not part of the sources.
            return null;
        }

        internal static string ႥႤႧ()
        {
            // The string table this accessor reads is not part of the sources.
            return null;
        }

        internal static string ႥႤႥ()
        {
            // The string table this accessor reads is not part of the sources.
            return null;
        }

        internal static string ႥႤႥ(long index)
        {
            // The string table this accessor reads is not part of the sources.
            return null;
        }

        internal static string ႥႤႤ()
        {
            // The string table this accessor reads is not part of the sources.
            return null;
        }

        internal static string ႥႤႦ()
        {
            // The string table this accessor reads is not part of the sources.
            return null;
        }
    }
}
