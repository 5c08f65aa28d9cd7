/*
 * Runs a build step that resets the project's install directory, compiles a project file into it
 * through MsBuildRunner, and then hands every path that GetFiles returns from that directory to
 * DeleteFile. The steps run in that fixed order. They share only the install directory on disk and
 * parms.Results, which CompileInstall fills on failure and PerformTask checks before the last
 * step.
 */
using KellermanSoftware.Common;
using Installerific.Logic.BuildTasks.Chocolatey;
using Installerific.Logic.BuildTasks.WindowsInstall;
using Installerific.Logic.Entities;
using Microsoft.Build.Framework;

using System.IO;

namespace Installerific.Logic.BuildTasks.CommonTasks
{
    public class BuildInstall : IBuildTask
    {
        [System.Security.SecuritySafeCritical]
        static BuildInstall()
        {
            WindowsInstall.CopyBaseInstallToUninstaller.Ⴀ();
        }

        public string Message => MsBuildParms.Ⴀ(11L, 4, typeof(SetupShortcutsLogic), 438028819);

        /// <summary>
        /// Returns false only when Results is non-empty after compiling. Results is never cleared
        /// here, so it must be empty on entry for a successful compile to return true. A failed
        /// compile skips both its own progress update and RunInstallProjects.
        /// </summary>
        public bool PerformTask(ProjectInfo info, IBuildParms parms)
        {            
            ResetInstallDirectory(info, parms);

            CompileInstall(info, parms);
            if (!string.IsNullOrEmpty(parms.Results)) return false;

            RunInstallProjects(info, parms);
            return true;
        }

        private void RunInstallProjects(ProjectInfo info, IBuildParms parms)
        {
            var installInfo = Util.GetInstallDirectory(info);

            var projects = WindowsInstall.FtpWindows.GetFiles<string, string>(installInfo, CommonTasks.InitializeAppDirectory.Ⴍ(1L, null, 6, 1280300650), '͉', 874);


            foreach (var project in projects)
            {
                Helpers.PortableAutoUpdateInfo.DeleteFile<string>(project, 734, 744);
            }

            parms.UpdateProgress();
        }

        private void ResetInstallDirectory(ProjectInfo info, IBuildParms parms)
        {
            var installInfo = Util.GetInstallDirectory(info);

            if (SetupTargetFilesLogic.DirectoryExists<string>(installInfo, '̠', 'Ϳ'))
            {
                //Some projects like web sites do not compile at all
                //That causes this entire directory to be removed
                //Bad if we are doing web application installs
                //The solution is to rename it to uninstall,
                //Call all the sub projects and create the install
                //And call all the sub projects and create the uninstall
                //Then rename the projects to install, because the build process
                //will always expect the project to be named "install"
                WindowsInstall.RenameProjectToUninstall.DeleteDirectory<string>(installInfo, 298, 333);
            }

            // Directory.CreateDirectory does nothing when the path already exists and creates any
            // missing parent folders, so the compile always has a target directory whichever
            // branch ran above.
            Directory.CreateDirectory(installInfo);
            parms.UpdateProgress();
        }

        private void CompileInstall(ProjectInfo info, IBuildParms parms)
        {
            MsBuildRunner runner = new MsBuildRunner();
            // Two nested Combine calls join the build install directory with one segment and then
            // join that result with another, giving the path passed to MSBuild as SolutionName.
            var projectFile = WindowsInstall.CopyJsonFilesToUninstaller.Combine<string, string>(WindowsInstall.CopyJsonFilesToUninstaller.Combine<string, string>(Util.GetBuildInstallDirectory(info), InitializeAppDirectory.Ⴍ(5L, null, 8, 1280300652), 813, 845), Defaults.Ⴍ(null, 7L, 0, 102438873), 250, 154);
            
            MsBuildParms parameters = new MsBuildParms()
            {
                Configuration = InitializeAppDirectory.Ⴍ(2L, null, 3, 1280300623),
                SolutionName = projectFile,
                Framework = TargetFramework.v3_5,
                ProjectInfo = info
            };

            parameters.InstallerificParms = parms;
            parameters.InstallDirectory = Util.GetInstallDirectory(info);

            // The text stored in Results is what makes PerformTask return false, and the early
            // return leaves progress unadvanced for a failed compile.
            if (runner.Compile(parameters) == false)
            {
                parms.Results = InitializeAppDirectory.Ⴍ(13L, null, 7, 1280300609);

                return;
            }

            parms.UpdateProgress();
        }
    }
}
