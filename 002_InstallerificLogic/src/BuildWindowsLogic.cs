/*
 * Supplies a Windows build to the base build logic: the project node it reads, a validation step
 * and an ordered list of build tasks. Two static string helpers sit beside it. One is a plain
 * inequality test. The other is a selector-driven dispatcher that picks between that test and an
 * ends-with check.
 */
using System.Collections.Generic;
using Installerific.Logic.BuildTasks;
using Installerific.Logic.BuildTasks.CommonTasks;
using Installerific.Logic.BuildTasks.WindowsInstall;
using Installerific.Logic.Entities;

namespace Installerific.Logic
{
    /// <summary>Builds a Windows installer with its uninstaller and uploads the install's file.</summary>
    public class BuildWindowsLogic : BuildLogicBase
    {
        protected override string ModeNode => "nodeWindowsApplicationInformation";

        /// <summary>True when the two strings differ.</summary>
        public static bool CompareTwoStrings(string first, string second)
        {
            // string.Equals is ordinal and case-sensitive here, so two nulls count as equal and
            // give false, while one null gives true.
            return !string.Equals(first, second);
        }

        protected override bool Validate(ProjectInfo info, IBuildParms parms)
        {
            return new ValidateWindowsLogic().ValidateProject(info, parms);
        }

        protected override IEnumerable<IBuildTask> GetTasks(IBuildParms parms)
        {
            // The uninstaller is made and signed in the application folder before that folder is counted and packed
            // into the installer project, which is compiled, signed, zipped and uploaded.
            yield return new InitializeAppDirectory();
            yield return new CopyApplicationFiles();
            yield return new CopyBaseInstallToUninstaller();
            yield return new CopyJsonFilesToUninstaller();
            yield return new RenameProjectToUninstall();
            yield return new CopyIconToUninstaller();
            // AppManifestLogic and DigitalSigning take true in the uninstaller half of the list
            // and false or no argument in the installer half, so the same task classes produce
            // both outputs.
            yield return new AppManifestLogic(true);
            yield return new BuildUninstaller();
            yield return new DigitalSigning(true);
            yield return new GatherFileStatistics();
            yield return new GZipApp();
            yield return new CopyBaseInstallToInstall();
            yield return new CopyGZip();
            yield return new CopyProjectJson();
            yield return new SearchReplaceAssemblyInfo();
            yield return new AppManifestLogic(false);
            yield return new BuildInstall();
            yield return new DigitalSigning();
            yield return new ZipInstall();
            yield return new FtpWindows();
        }

        [System.Security.SecuritySafeCritical]
        internal static bool CompareStrings<T0, T1>(T0 first, T1 second, char selector, int key) where T0 : class where T1 : class
        {
            // The branch is chosen by selector XOR key minus 74. A result of 0 runs
            // CompareTwoStrings, 1 tests whether first ends with second (culture-sensitive
            // EndsWith), and anything else gives false. Both arguments are cast to string through
            // object, so a non-string argument throws InvalidCastException.
            switch ((selector ^ key) - 74)
            {
                case 0:
                    return CompareTwoStrings((string)(object)first, (string)(object)second);
                case 1:
                    return ((string)(object)first).EndsWith((string)(object)second);
                default:
                    return false;
            }
        }
    }
}
