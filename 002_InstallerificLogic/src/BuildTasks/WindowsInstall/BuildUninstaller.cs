/*
 * Builds the uninstaller in ordered steps. First it empties and recreates the uninstall output
 * directory. Next it compiles the uninstall build directory's Install.sln with MSBuild, in Release
 * for .NET 3.5, into that directory. It then removes .pdb debug files and copies the application's
 * config files into it. A compile failure is reported through parms.Results, which stops the task
 * before the clean-up and copy steps. Each step that succeeds advances the progress once.
 */
using System.IO;
using Installerific.Logic.BuildTasks.CommonTasks;
using Installerific.Logic.Entities;

namespace Installerific.Logic.BuildTasks.WindowsInstall
{
    public class BuildUninstaller :  IBuildTask
    {
        public string Message { get { return "Building the Uninstallation Software"; } }

        public bool PerformTask(ProjectInfo info, IBuildParms parms)
        {
            ResetUninstallDirectory(info, parms);
            BuildUninstallerLogic(info, parms);
            // Any non-empty Results, not only the message a failed compile sets, makes the task
            // return false and skip the remaining steps.
            if (!string.IsNullOrEmpty(parms.Results)) return false;
            DeleteUnneededFiles(info, parms);
            CopyApplicationConfigs(info, parms);
            return true;
        }


        private void CopyApplicationConfigs(ProjectInfo info, IBuildParms parms)
        {
            ConfigLogic.CopyApplicationConfigsToUninstall(Util.GetUninstallDirectory(info),
                Util.GetAppDirectory(info));

            parms.UpdateProgress();
        }

        private void DeleteUnneededFiles(ProjectInfo info, IBuildParms parms)
        {
            var uninstallDirectory = Util.GetUninstallDirectory(info);

            var files = Directory.GetFiles(uninstallDirectory, "*.pdb");
            
            foreach (var file in files)
            {
                File.Delete(file);
            }

            parms.UpdateProgress();
        }

        private void BuildUninstallerLogic(ProjectInfo info, IBuildParms parms)
        {
            var runner = new MsBuildRunner();

            var solutionFile = Path.Combine(Path.Combine(Util.GetBuildUninstallDirectory(info), "Install"),
                               "Install.sln"); 

            var mcParms = new MsBuildParms
            {
                Configuration = "Release",
                SolutionName = solutionFile,
                Framework = TargetFramework.v3_5,
                ProjectInfo = info,
                InstallerificParms = parms,
                InstallDirectory = Util.GetUninstallDirectory(info)
            };


            var compileSuccessful = runner.Compile(mcParms);

            if (!compileSuccessful)
            {
                // On failure there is no progress update, so the progress count falls short by the
                // steps that did not run.
                parms.Results = "Compile unsuccessful. Could not build uninstaller.";
            }
            else
            {
                parms.UpdateProgress();
            }
        }

        private void ResetUninstallDirectory(ProjectInfo info, IBuildParms parms)
        {
            var uninstallDirectory = Util.GetUninstallDirectory(info);

            // Deleting recursively first means files from an earlier build cannot carry over into
            // the new uninstaller.
            if (Directory.Exists(uninstallDirectory))
                Directory.Delete(uninstallDirectory, true);
            Directory.CreateDirectory(uninstallDirectory);

            parms.UpdateProgress();
        }

    }
}
