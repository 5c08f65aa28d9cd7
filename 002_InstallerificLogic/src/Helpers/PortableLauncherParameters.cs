/*
 * Exposes the launcher's file, splash name and parameters as properties stored in a LauncherValues
 * object. It also nests a small context that pairs build parameters with a project.
 */
using static Installerific.Logic.BuildTasks.WindowsInstall.CopyJsonFilesToUninstaller;

namespace Installerific.Logic.Helpers
{
    internal sealed class PortableLauncherParameters
    {
        /// <summary>
        /// Plain holder whose two fields start null.
        /// </summary>
        internal sealed class BuildContext
        {
            internal Installerific.Logic.IBuildParms BuildParms;

            internal Installerific.Logic.Entities.ProjectInfo Project;

            internal BuildContext()
            {
            }
        }

        private LauncherValues _values;

        public string File
        {
            get => _values.File;
            set => _values.File = value;
        }

        public string SplashName
        {
            get => _values.SplashName;
            set => _values.SplashName = value;
        }

        public string Parameters
        {
            get => _values.Parameters;
            set => _values.Parameters = value;
        }

        internal static long GetSumOfFileSizeForPath<TPath>(TPath path, int key, int check) where TPath : class
        {
            // A key pair whose XOR minus 96 isn't zero returns 6 without touching the path;
            // otherwise FileUtil sums the sizes found under it.
            if ((check ^ key) - 96 != 0)
            {
                return 6L;
            }

            return KellermanSoftware.Common.FileUtil.GetSumOfFileSizeForPath((string)(object)path);
        }
    }
}
