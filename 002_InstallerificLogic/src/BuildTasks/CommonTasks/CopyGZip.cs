/*
 * Moves a file from the project directory into the build install directory. The source file's name
 * is the project's install mode followed by a suffix.
 */
using System.IO;
using Installerific.Logic.Entities;
using KellermanSoftware.ConfigHelper;

namespace Installerific.Logic.BuildTasks.CommonTasks
{ 
    public class CopyGZip : IBuildTask
    {
        public string Message => MsBuildParms.Ⴀ(3L, 7, typeof(Chocolatey.ChocolateyUtil), 438028355);

        public bool PerformTask(ProjectInfo info, IBuildParms parms)
        {
            var srcFile = Path.Combine(info.ProjectDirectory, info.InstallMode + Defaults.Ⴍ(null, 14L, 0, 102437858));
            var destFile = Path.Combine(Util.GetBuildInstallDirectory(info), SearchReplaceProject.Ⴓ(820536895, 14L, 5));

            // Because overwrite is true, a copy left by an earlier build is replaced rather than
            // causing an exception. If the copy throws, the delete is never reached, so the source
            // survives a failed move.
            File.Copy(srcFile, destFile, true);
            File.Delete(srcFile);

            return true;
        }
    }
}
