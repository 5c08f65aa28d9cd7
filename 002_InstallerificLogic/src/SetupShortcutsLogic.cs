/*
 * Builds default shortcut entries for a project's Chocolatey and Windows shortcut lists.
 * SetupShortcuts calls EnsureChildren, then runs AddDefaultShortcuts on each list. Each list gets
 * a desktop shortcut and a start-menu shortcut for the main executable, then one start-menu
 * shortcut for every other matching executable found under the executable's folder.
 * GetShortcutFolder picks the start-menu folder name from the project's Author and ProductName,
 * and all the project data is read through the shared _project holder.
 */
using System.Collections.Generic;
using System.IO;
using Installerific.Logic.BuildTasks.Chocolatey;
using Installerific.Logic.BuildTasks.CommonTasks;
using Installerific.Logic.BuildTasks.WindowsInstall;
using Installerific.Logic.Entities;

namespace Installerific.Logic
{
    public class SetupShortcutsLogic
    {
        private readonly CopyProjectJson.ProjectHolder _project;
        private readonly string _previousExePath;

        /// <summary>
        /// Wraps the given info in a ProjectHolder; every later step reads and changes the lists
        /// reachable from that info.
        /// </summary>
        public SetupShortcutsLogic(ProjectInfo info, string previousExe)
        {
            _project = new CopyProjectJson.ProjectHolder
            {
                Info = info
            };
            _previousExePath = previousExe;
        }

        public void SetupShortcuts()
        {
            // EnsureChildren runs before ChocolateyInfo and WindowsInfo are dereferenced on the
            // next two lines.
            _project.Info.EnsureChildren();
            AddDefaultShortcuts(_project.Info.ChocolateyInfo.ChocolateyShortcuts);
            AddDefaultShortcuts(_project.Info.WindowsInfo.WindowsShortcuts);
        }

        private void AddDefaultShortcuts(List<Shortcut> shortcuts)
        {
            // When the IsNullOrEmpty check on the previous executable path returns false, existing
            // entries are dropped, so the list ends up holding only the defaults added below.
            if (!CopyProjectJson.IsNullOrEmpty<string>(_previousExePath, 498, 433))
            {
                shortcuts.Clear();
            }
            // One transformed path serves as both FilePath and IconPath for the two default
            // shortcuts.
            string icon = CopyIconToUninstaller.TransformPath<string>(_project.Info.EXELocation, 903, 'έ');
            shortcuts.Add(new Shortcut
            {
                ShortcutType = ProjectLogic.ConvertToString<object>(ShortcutType.Desktop, 'ξ', 909),
                Name = _project.Info.ProductName,
                Description = _project.Info.ProductName,
                FilePath = icon,
                IconPath = icon
            });
            shortcuts.Add(new Shortcut
            {
                ShortcutFolder = GetShortcutFolder(),
                ShortcutType = ProjectLogic.ConvertToString<object>(ShortcutType.StartMenu, 'Ά', 949),
                Name = _project.Info.ProductName,
                Description = _project.Info.ProductName,
                FilePath = icon,
                IconPath = icon
            });
            // Extra executables are appended last, so the list order is desktop, main start-menu
            // entry, then the others in search order.
            AddExeShortcuts(shortcuts);
        }

        private string GetShortcutFolder()
        {
            string authorName = CopyIconToUninstaller.TransformPath<string>(CopyIconToUninstaller.TransformPath<string>(_project.Info.Author, 874, '́'), 725, '˹');
            string productName = CopyIconToUninstaller.TransformPath<string>(CopyIconToUninstaller.TransformPath<string>(_project.Info.ProductName, 951, 'Μ'), 339, 'ſ');
            // The chain tests authorName first: if its check is true, the result is empty or
            // productName. Next comes a combined author/product test returning Info.ProductName.
            // If authorName's check is false, the result is Author when productName's check is
            // true, otherwise productName. The final branch compares Author with a fixed value,
            // giving productName on a match and authorName, separator, productName otherwise.
            return CopyProjectJson.IsNullOrEmpty<string>(authorName, 966, 901)
                ? CopyProjectJson.IsNullOrEmpty<string>(productName, 200, 139)
                    ? string.Empty
                    : productName
                : CopyProjectJson.IsNullOrEmpty<string>(authorName, 836, 775) && !CopyProjectJson.IsNullOrEmpty<string>(productName, 771, 832)
                    ? _project.Info.ProductName
                    : !CopyProjectJson.IsNullOrEmpty<string>(authorName, 944, 1011)
                        ? CopyProjectJson.IsNullOrEmpty<string>(productName, 632, 571)
                            ? _project.Info.Author
                            : productName
                        : _project.Info.Author == InitializeAppDirectory.Ⴍ(1L, null, 6, 1280299046)
                            ? productName
                            : authorName + SearchReplaceProject.Ⴓ(820537020, 6L, 4) + productName;
        }

        private void AddExeShortcuts(List<Shortcut> shortcuts)
        {
            string mainExe = CopyIconToUninstaller.TransformPath<string>(_project.Info.EXELocation, 996, 'ώ');
            string exeFolder = PushChocolateyPackageLogic.GetPathPart<string>(_project.Info.EXELocation, 798, '̭');
            string[] searchPatterns =
            {
                Defaults.Ⴍ(null, 6L, 3, 102440871),
                MsBuildParms.Ⴀ(14L, 7, typeof(ConfigSettings), 438027459),
                InitializeAppDirectory.Ⴍ(4L, null, 5, 1280299016)
            };
            // Results from all patterns are gathered into one list, so a file returned by two
            // patterns is added twice and gets two shortcuts.
            List<string> matches = new List<string>();
            foreach (string searchPattern in searchPatterns)
            {
                matches.AddRange(ZipInstall.GetFiles<string, string>(exeFolder, searchPattern, SearchOption.AllDirectories, 178, 204));
            }
            foreach (string match in matches)
            {
                string matchingExeLocation = CopyIconToUninstaller.TransformPath<string>(match, 383, 'ŕ');
                //Filter our results
                if (!RenameProjectToUninstall.CompareStrings<string, string>(matchingExeLocation, mainExe, 42, '_') &&
                    (!RenameProjectToUninstall.CompareStrings<string, string>(Installerific.Logic.Helpers.PortableAutoUpdateInfo.TransformString<string>(matchingExeLocation, 634, 'ȧ'), MsBuildParms.Ⴀ(4L, 8, typeof(Util), 438027527), 947, 'υ') ||
                     !BuildWindowsLogic.CompareStrings<string, string>(matchingExeLocation, MsBuildParms.Ⴀ(1L, 8, typeof(LogicResources), 438029612), 'Œ', 281)))
                {
                    string name = CopyIconToUninstaller.TransformPath<string>(PushChocolateyPackageLogic.GetPathPart<string>(match, 348, 'ũ'), 239, 'Ã');
                    // The start index is the GetLength result for exeFolder plus one, so the
                    // stored path is the part of match after that many characters.
                    string relativePath = ProjectLogic.Substring<string>(match, GatherFileStatistics.GetLength<string>(exeFolder, 'Ɯ', 490) + 1, 655, 707);
                    shortcuts.Add(new Shortcut
                    {
                        ShortcutFolder = GetShortcutFolder(),
                        ShortcutType = ShortcutType.StartMenu.ToString(),
                        Name = name,
                        Description = name,
                        FilePath = relativePath,
                        IconPath = relativePath
                    });
                }
            }
        }

        /// <summary>
        /// The static constructor runs CopyBaseInstallToUninstaller.Ⴀ once, before the type's first
        /// use.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        static SetupShortcutsLogic()
        {
            CopyBaseInstallToUninstaller.Ⴀ();
        }

        /// <summary>
        /// Groups launcher parameters with lists of file-system and registry actions in one sealed
        /// holder.
        /// </summary>
        internal sealed class ChemaValues
        {
            internal Helpers.PortableLauncherParameters LauncherParameters;

            internal List<Helpers.PortableFileSystemAction> FileSystemActions;

            internal List<Helpers.PortableRegistryAction> RegistryActions;
        }
    }
}
