/*
 * Records the executable's folder in the target folder tagged SearchReplaceProject.ProjectNUnitTag
 * as three TargetFile entries that differ only in FileName. SetupTargetFiles runs three
 * near-identical helpers in a fixed order. Each helper finds that folder with First, drops at most
 * one entry whose Path matches the previous executable's folder, then appends its own entry. All
 * three work on the same Items list, so an entry one helper adds is visible to the next.
 */
using Installerific.Logic.BuildTasks.Chocolatey;
using Installerific.Logic.BuildTasks.CommonTasks;
using Installerific.Logic.BuildTasks.WindowsInstall;
using Installerific.Logic.Entities;
using System.Linq;

namespace Installerific.Logic
{
    public class SetupTargetFilesLogic
    {
        /// <summary>
        /// These three tags are stored verbatim as TargetFile.FileName, and they are the only thing
        /// that tells apart entries sharing a Path.
        /// </summary>
        private const string WicksFileName = "WicksFileName";
        private const string UninstallFileName = "UninstallFileName";
        private const string SourceFileName = "SourceFileName";

        void AddFilesForTargetExeNUnit_AddWicks(ProjectInfo info, string previousExe)
        {
            // First throws InvalidOperationException if no target folder carries the NUnit tag, so
            // ProjectInfo must already contain that folder.
            var projTarget = info.TargetFolders.First(item => item.Name == SearchReplaceProject.ProjectNUnitTag);

            // Only the folder of EXELocation is stored, not the file path itself.
            var exePath = AssemblyInfo.GetPathFromFilePath(info.EXELocation);

            //Clear any existing file
            if (!CopyProjectJson.NullOrEmpty(previousExe))
            {
                var previousPath = AssemblyInfo.GetPathFromFilePath(previousExe);
                // Only the first match is removed, and matching is on Path alone. When the
                // previous and current folders compare equal, this can pick an entry that a
                // preceding helper has just added.
                var current = projTarget.Items.FirstOrDefault(item => RenameProjectToUninstall.IsEqual(item.Path, previousPath));
                if (current != null) projTarget.Items.Remove(current);
            }

            //Add the exe
            projTarget.Items.Add(new TargetFile { Path = exePath, FileName = WicksFileName });
        }

        void AddFilesForTargetExeNUnit_AddUninstall(ProjectInfo info, string previousExe)
        {
            var projTarget = info.TargetFolders.First(item => item.Name == SearchReplaceProject.ProjectNUnitTag);

            var exePath = AssemblyInfo.GetPathFromFilePath(info.EXELocation);

            //Clear any existing file
            if (!CopyProjectJson.NullOrEmpty(previousExe))
            {
                var previousPath = AssemblyInfo.GetPathFromFilePath(previousExe);
                var current = projTarget.Items.FirstOrDefault(item => RenameProjectToUninstall.IsEqual(item.Path, previousPath));
                if (current != null) projTarget.Items.Remove(current);
            }

            //Add the exe
            projTarget.Items.Add(new TargetFile { Path = exePath, FileName = UninstallFileName });
        }

        void AddFilesForTargetExeNUnit_AddSource(ProjectInfo info, string previousExe)
        {
            var projTarget = info.TargetFolders.First(item => item.Name == SearchReplaceProject.ProjectNUnitTag);

            var exePath = AssemblyInfo.GetPathFromFilePath(info.EXELocation);

            //Clear any existing file
            if (!CopyProjectJson.NullOrEmpty(previousExe))
            {
                var previousPath = AssemblyInfo.GetPathFromFilePath(previousExe);
                var current = projTarget.Items.FirstOrDefault(item => RenameProjectToUninstall.IsEqual(item.Path, previousPath));
                if (current != null) projTarget.Items.Remove(current);
            }

            //Add the exe
            projTarget.Items.Add(new TargetFile { Path = exePath, FileName = SourceFileName });
        }

        /// <summary>
        /// Each call sees the list as the previous call left it, so reordering these calls changes
        /// which entries the later removals may hit.
        /// </summary>
        public void SetupTargetFiles(ProjectInfo info, string previousExe)
        {
            AddFilesForTargetExeNUnit_AddWicks(info, previousExe);
            AddFilesForTargetExeNUnit_AddUninstall(info, previousExe);
            AddFilesForTargetExeNUnit_AddSource(info, previousExe);            
        }


        [System.Security.SecuritySafeCritical]
        internal static bool DirectoryExists<T0>(T0 directory, char selector, char key) where T0 : class
        {
            if ((selector ^ key) - 95 != 0)
            {
                return false;
            }

            // The cast through object to string throws InvalidCastException for any other
            // reference type. A null directory passes the cast, and Directory.Exists returns false
            // for it.
            return System.IO.Directory.Exists((string)(object)directory);
        }
    }
}
