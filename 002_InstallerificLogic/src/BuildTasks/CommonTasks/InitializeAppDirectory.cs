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

        internal static string Ⴍ(long index, object value, int offset, int key)
        {
            // Hidden string: the string table it reads is not part of the sources
            return null;
        }

        internal static string ႥႤႧ()
        {
            // Hidden string: the string table it reads is not part of the sources
            return null;
        }

        internal static string ႥႤႥ()
        {
            // Hidden string: the string table it reads is not part of the sources
            return null;
        }

        internal static string ႥႤႥ(long index)
        {
            // Hidden string: the string table it reads is not part of the sources
            return null;
        }

        internal static string ႥႤႤ()
        {
            // Hidden string: the string table it reads is not part of the sources
            return null;
        }

        internal static string ႥႤႦ()
        {
            // Hidden string: the string table it reads is not part of the sources
            return null;
        }
    }
}
