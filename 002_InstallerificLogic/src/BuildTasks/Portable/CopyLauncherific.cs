/*
 * Copies two launcher files into the project's app directory. It first tries the folder that holds
 * the running assembly, then falls back to a second fixed folder, and throws FileNotFoundException
 * if both attempts fall short. After a successful copy it refreshes the running assembly's own
 * folder. It does this from a user-name-based path and a drive-letter-based path, each only when
 * that file exists. CopyLauncher copies whichever source files are present and returns false if
 * either is missing.
 */
using Installerific.Logic.BuildTasks.CommonTasks;
using System;
using System.Reflection;
using Installerific.Logic.Entities;
using KellermanSoftware.Common;
using Util=Installerific.Logic.Util;
using System.IO;

namespace Installerific.Logic.BuildTasks.Portable
{
    public class CopyLauncherific : IBuildTask
    {
        public string Message
        {
            get { return typeof(TargetFile).LogicFormat( 6, 438028607); }
        }

        public bool PerformTask(ProjectInfo info, IBuildParms parms)
        {
            string sourceDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            if (CopyLauncher(info, sourceDirectory))
            {
                RefreshLocalLauncher();
                return true;
            }
            else
            {
                // Fallback folder, used only when the assembly's folder lacked a launcher file.
                // Files already copied by the first attempt are overwritten here.
                sourceDirectory = typeof(Defaults).LogicFormat(6, 102437630).Combine(typeof(SearchReplaceProject).LogicFormat(0, 820536859));

                if (CopyLauncher(info, sourceDirectory))
                {
                    RefreshLocalLauncher();
                    return true;
                }
                else
                {
                    throw new FileNotFoundException("Launcherific.exe".LogicFormat(0, 102437610));
                }
            }
         
        }

        private bool CopyLauncher(ProjectInfo info, string sourceDirectory)
        {
            // Starts true, and any missing source flips it to false. The second file is still
            // tried, so a partial copy can remain after a false result.
            bool result = true;
            string appDirectory = Util.GetAppDirectory(info);

            string sourceFile = sourceDirectory.Combine(typeof(AutoUpdate).LogicFormat( 6, 438028671));
            string destFile = appDirectory.Combine(typeof(TargetFramework).LogicFormat(7, 438028667));

            if (File.Exists(sourceFile))
            {
                File.Copy(sourceFile, destFile, true);
            }
            else
            {
                result = false;
            }

            sourceFile = sourceDirectory.Combine(typeof(CopyGZip).LogicFormat( 3, 438028655));
            destFile = Path.Combine(appDirectory, typeof(ReplaceTagLogic).LogicFormat(7, 438028654));

            if (File.Exists(sourceFile))
            {
                File.Copy(sourceFile, destFile, true);
            }
            else
            {
                result = false;
            }

            return result;
        }

        private void RefreshLocalLauncher()
        {
            string localDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            // Environment.UserName fills the placeholder in the formatted path. If that file does
            // not exist, the step is skipped without error.
            string sourceFile = string.Format(typeof(InitializeAppDirectory).LogicFormat(6, 1280300204), Environment.UserName);

            if (File.Exists(sourceFile))
            {
                // Uses the same file name that CopyLauncher reads from the assembly folder, so a
                // later build's first attempt picks up this refreshed copy.
                string destFile = localDirectory.Combine(typeof(AutoUpdate).LogicFormat( 6, 438028671));
                File.Copy(sourceFile, destFile, true);
            }

            // The path is built from the current drive letter. As above, a missing file is
            // skipped.
            sourceFile = string.Format(typeof(InitializeAppDirectory).LogicFormat(1, 1280300395), FileUtil.GetCurrentDriveLetter());

            if (File.Exists(sourceFile))
            {
                string destFile = Path.Combine(localDirectory, typeof(SearchReplaceProject).LogicFormat(4, 438028653));
                File.Copy(sourceFile, destFile, true);
            }
        }
    }
}
