/*
 * Pushes a built Chocolatey package. It finds the package directory, makes sure a "source"
 * subfolder exists, and takes the first .nupkg file found there. It then runs the Chocolatey
 * executable with a push command that targets that folder and carries the project's API key. If no
 * package is found it throws instead of returning false.
 */
using Installerific.Logic.BuildTasks.CommonTasks;
using Installerific.Logic.Entities;
using System.IO;

namespace Installerific.Logic.BuildTasks.Chocolatey
{
    public class PushChocolateyPackageLogic : IBuildTask
    {
        public string Message { get { return "Pushing package to Chocolatey"; } }

        public bool PerformTask(ProjectInfo info, IBuildParms parms)
        {
            var packageDirectory = Util.GetPackageDirectory(info);
            var sourceDirectory = Path.Combine(packageDirectory, "source");

            Directory.CreateDirectory(sourceDirectory);

            var files = Directory.GetFiles(Util.GetPackageDirectory(info), "*.nupkg");

            if (files.Length == 0)
                throw new FileNotFoundException($"Could not locate the package folder in {Util.GetPackageDirectory(info)}");

            var result = string.Format("push \"{0}\" -s \"{1}\" -k \"{2}\" -f -v", files[0], sourceDirectory, info.ChocolateyInfo.ApiKey);

            // Logs the same command without the -k argument, so the API key does not appear in the
            // log output.
            parms.LogMessage(string.Format("push \"{0}\" -s \"{1}\" -f -v", files[0], sourceDirectory));

            ChocolateyUtil.RunProcess(ChocolateyUtil.GetChocolateyExePath(), result);

            return true;
        }


        [System.Security.SecuritySafeCritical]
        internal static string GetPathPart<T0>(T0 path, int selector, char key) where T0 : class
        {
            // The combined value picks the result: 0 returns the directory part of the path, 2
            // returns the file name without its extension, and any other value returns null.
            switch ((selector ^ key) - 51)
            {
                case 0:
                    return Path.GetDirectoryName((string)(object)path);
                case 2:
                    return Path.GetFileNameWithoutExtension((string)(object)path);
                default:
                    return null;
            }
        }
    }
}
