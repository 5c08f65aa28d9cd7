/*
 * Copies a project's files into the application directory as one build step. PerformTask walks the
 * target folders, keeps only default folders that pass fixed name checks for the current install
 * mode, and copies each with CopyFolder. It then copies that folder's descendants through
 * CopyChildFolders, which recurses by parent Id. Errors travel through parms.Results: CopyFolder
 * writes a message there and returns early, and exceptions are caught and stored there.
 * PerformTask reports success only when Results is empty. The static helpers at the end forward to
 * regex, process and RC4 calls.
 */
using System;
using System.IO;
using System.Linq;
using Installerific.Logic.Entities;
using KellermanSoftware.Common;

namespace Installerific.Logic.BuildTasks.CommonTasks
{
    public class CopyApplicationFiles : IBuildTask
    {
        public string Message
        {
            get { return MsBuildParms.Ⴀ(12L, 7, typeof(BuildInstall), 438028298); }
        }

        /// <summary>
        /// Returns true whenever parms is null, even after an exception. Otherwise it returns true
        /// only if Results is null or empty after the loop, so a value already in Results before
        /// the call also yields false.
        /// </summary>
        public bool PerformTask(Entities.ProjectInfo info, IBuildParms parms)
        {
            try
            {
                // Computed once; every install mode uses it as the root for copying.
                string appDir = Util.GetAppDirectory(info);
                foreach (TargetFolder folder in info.TargetFolders)
                {
                    // A continue inside the switch moves on to the next folder, while break only
                    // leaves the switch. So every folder that passes the checks is copied, not
                    // just the first one.
                    switch (info.InstallMode)
                    {
                        case InstallMode.Portable:
                        {
                            if (!folder.IsDefault)
                            {
                                continue;
                            }
                            if (!folder.Parent.HasValue)
                            {
                                continue;
                            }
                            // First throws InvalidOperationException when no folder has the
                            // parent's Id; the catch below turns that into parms.Results.
                            TargetFolder parentFolder = info.TargetFolders.First(x => x.Id == folder.Parent.Value);
                            // The parent folder must pass a CompareStrings check against a fixed
                            // value, or this folder is skipped.
                            if (!Installerific.Logic.BuildTasks.WindowsInstall.RenameProjectToUninstall.CompareStrings<string, string>(parentFolder.Name, InitializeAppDirectory.Ⴍ(6L, null, 6, 1280300238), 908, 'Ϲ'))
                            {
                                continue;
                            }
                            // The folder is skipped only when its transformed name fails both
                            // checks; passing either one is enough.
                            if (!Installerific.Logic.BuildTasks.WindowsInstall.RenameProjectToUninstall.CompareStrings<string, string>(Installerific.Logic.Helpers.PortableAutoUpdateInfo.TransformString<string>(folder.Name, 614, 'Ȼ'), SearchReplaceProject.Ⴓ(820536978, 15L, 5), 401, 'Ǥ')
                                && !Installerific.Logic.BuildTasks.WindowsInstall.RenameProjectToUninstall.CompareStrings<string, string>(Installerific.Logic.Helpers.PortableAutoUpdateInfo.TransformString<string>(folder.Name, 508, 'ơ'), SearchReplaceProject.Ⴓ(820536978, 8L, 3), 114, '\u0007'))
                            {
                                continue;
                            }
                            CopyFolder(info, appDir, folder, parms);
                            // Portable children are rooted under the path built from appDir and
                            // this folder's name, while Chocolatey and Windows root children at
                            // appDir itself.
                            string json = Installerific.Logic.BuildTasks.WindowsInstall.CopyJsonFilesToUninstaller.Combine<string, string>(appDir, folder.Name, 795, 891);
                            CopyChildFolders(info, folder.Id, json, parms);
                            break;
                        }
                        case InstallMode.Chocolatey:
                        {
                            if (!folder.IsDefault)
                            {
                                continue;
                            }
                            if (!Installerific.Logic.BuildTasks.WindowsInstall.RenameProjectToUninstall.CompareStrings<string, string>(folder.Name, SearchReplaceProject.Ⴓ(820536965, 10L, 1), 737, 'ʔ'))
                            {
                                continue;
                            }
                            CopyFolder(info, appDir, folder, parms);
                            CopyChildFolders(info, folder.Id, appDir, parms);
                            break;
                        }
                        case InstallMode.Windows:
                        {
                            if (!folder.IsDefault)
                            {
                                continue;
                            }
                            if (!Installerific.Logic.BuildTasks.WindowsInstall.RenameProjectToUninstall.CompareStrings<string, string>(folder.Name, Defaults.Ⴍ(null, 8L, 1, 102437771), 377, 'Č'))
                            {
                                continue;
                            }
                            CopyFolder(info, appDir, folder, parms);
                            CopyChildFolders(info, folder.Id, appDir, parms);
                            break;
                        }
                        default:
                            {
                                continue;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception message replaces any earlier Results text.
                if (parms != null)
                {
                    parms.Results = ex.Message;
                }
            }

            if (parms == null)
            {
                return true;
            }

            return String.IsNullOrEmpty(parms.Results);
        }

        private void CopyChildFolders(ProjectInfo info, Guid childId, string appPath, IBuildParms parms)
        {
            // Folders whose Parent has no value never equal childId, so root folders are never
            // picked up here. For example, with A→B→C, a call with A's Id copies B, then recurses
            // with B's Id and the path built from appPath and B's name, so C lands beneath it.
            var childFolders = info.TargetFolders.Where(x => x.Parent == childId);

            foreach (var folder in childFolders)
            {
                //Copy each folder for this project
                CopyFolder(info, appPath, folder, parms);

                // Unlike the target inside CopyFolder, this path is not passed through ReplaceTags
                // before the recursion uses it.
                string folderPath = Installerific.Logic.BuildTasks.WindowsInstall.CopyJsonFilesToUninstaller.Combine<string, string>(appPath, folder.Name, 226, 130);

                //Check for any sub-folders
                CopyChildFolders(info, folder.Id, folderPath, parms);
            }
        }

        private void CopyFolder(ProjectInfo info, string appPath, TargetFolder folder, IBuildParms parms)
        {
            string targetPath;

            // A folder whose name matches either fixed value copies straight into appPath. Any
            // other folder goes into a subfolder named after it, with tags replaced in the path.
            if (Installerific.Logic.BuildTasks.WindowsInstall.RenameProjectToUninstall.CompareStrings<string, string>(folder.Name, SearchReplaceProject.Ⴓ(820536963, 3L, 7), 967, 'β')
                || Installerific.Logic.BuildTasks.WindowsInstall.RenameProjectToUninstall.CompareStrings<string, string>(folder.Name, Defaults.Ⴍ(appPath, 14L, 0, 102437770), 304, 'Ņ'))
            {
                targetPath = appPath;
            }
            else
            {
                targetPath = Installerific.Logic.BuildTasks.WindowsInstall.CopyJsonFilesToUninstaller.Combine<string, string>(appPath, folder.Name, 719, 687);
                targetPath = ReplaceTagLogic.ReplaceTags(info, targetPath);
            }

            // The target is created before any items are handled, so it exists even when the
            // folder has no items.
            if (!SetupTargetFilesLogic.DirectoryExists<string>(targetPath, 'Τ', 'ϻ'))
            {
                DigitalSigning.CreateDirectory<string>(targetPath, 650, 727);
            }

            foreach (TargetFile file in folder.Items)
            {
                // Each item's source path is checked before copying. On failure the message is
                // logged and stored in Results, and the method returns. Later items of this folder
                // are left uncopied, while items already copied stay in place.
                if (!SetupTargetFilesLogic.DirectoryExists<string>(file.Path, 'e', ':'))
                {
                    if (parms != null)
                    {
                        string message = (string)BuildChocolateyLogic.Format<string, object, object>(Defaults.Ⴍ(null, 2L, 5, 102437808), file.Path, folder.Name, 608, 'ȑ');
                        parms.LogMessage(message);
                        parms.Results = message;
                    }
                    return;
                }

                // A source with no result from GetFiles for the item's FileName is handled the
                // same way: logged, stored in Results, and the method returns.
                if (MsBuildParms.GetFiles<string, string>(file.Path, file.FileName, 'ɴ', 610).Length == 0)
                {
                    if (parms != null)
                    {
                        string fileMessage = CopyProjectJson.Format<object, object, string, object>(SearchReplaceProject.Ⴓ(820536987, 12L, 1), file.FileName, file.Path, folder.Name, 186, '\u00AD') as string;
                        parms.LogMessage(fileMessage);
                        parms.Results = fileMessage;
                    }
                    return;
                }

                //Copy files to the install folder
                FileUtil.CopyDirectory(file.Path, targetPath, file.FileName);
                // Read-only attributes are cleared across targetPath after each item is copied.
                FileUtil.ClearReadOnlyAttributes(targetPath);

                // Progress advances once per copied item.
                if (parms != null)
                    parms.UpdateProgress();
            }
        }

        /// <summary>
        /// As a static constructor, this runs once before the type is first used.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        static CopyApplicationFiles()
        {
            Installerific.Logic.BuildTasks.WindowsInstall.CopyBaseInstallToUninstaller.Ⴀ();
        }

        [System.Security.SecuritySafeCritical]
        internal static string GetValue<T0>(T0 instance, char value, int start) where T0 : System.Text.RegularExpressions.Capture
        {
            return instance.Value;
        }

        [System.Security.SecuritySafeCritical]
        internal static int Shell<T0, T1>(T0 command, T1 args, System.Diagnostics.ProcessWindowStyle window, bool waitForProcess, int timeOut, short more) where T0 : class where T1 : class
        {
            // Both arguments are cast through object to string, so a non-string argument throws
            // InvalidCastException.
            return KellermanSoftware.Common.ProcessUtil.Shell((string)(object)command, (string)(object)args, window, waitForProcess);
        }

        [System.Security.SecuritySafeCritical]
        internal static string Encrypt<T0, T1, T2>(T1 instance, T2 strKey, T0 strData, short rgbKey, char iArrayType) where T0 : class where T1 : KellermanSoftware.Common.RC4Encryption where T2 : class
        {
            // The key is passed first and the data second to RC4Encryption.Encrypt.
            return instance.Encrypt((string)(object)strKey, (string)(object)strData);
        }

        /// <summary>
        /// Runs a program and gives its exit code
        /// </summary>
        public static int RunProcess(string command, string arguments, System.Diagnostics.ProcessWindowStyle window, bool waitForProcess)
        {
            // Zero is passed for both the timeout and the last parameter.
            return Shell<string, string>(command, arguments, window, waitForProcess, 0, 0);
        }
    }
}
