/*
 * Supplies the Chocolatey mode to BuildLogicBase.Build. Build runs Validate first and only then
 * takes the tasks from GetTasks one at a time, stopping at the first task that fails. Because the
 * task sequence is lazy, a task is created only when the build reaches it. The class also holds a
 * guarded string-format helper.
 */
using System.Collections.Generic;
using Installerific.Logic.BuildTasks;
using Installerific.Logic.BuildTasks.Chocolatey;
using Installerific.Logic.BuildTasks.CommonTasks;
using Installerific.Logic.BuildTasks.WindowsInstall;
using Installerific.Logic.Entities;

namespace Installerific.Logic
{
    /// <summary>Builds a Chocolatey package around the installer and pushes it.</summary>
    public class BuildChocolateyLogic : BuildLogicBase
    {
        /// <summary>
        /// When validation fails outside the shared product, web page and licence fields, the user
        /// is sent to this page.
        /// </summary>
        protected override string ModeNode => "nodeChocolateyApplicationInformation";

        protected override bool Validate(ProjectInfo info, IBuildParms parms)
        {
            return new ValidateChocolateyLogic().ValidateProject(info, parms);
        }

        protected override IEnumerable<IBuildTask> GetTasks(IBuildParms parms)
        {
            // The application folder is filled, counted and packed into the installer project, which is compiled
            // and signed; the package takes the signed installer's checksum and is then pushed.
            yield return new InitializeAppDirectory();
            yield return new CopyApplicationFiles();
            yield return new GatherFileStatistics();
            yield return new GZipApp();
            yield return new CopyBaseInstallToInstall();
            yield return new CopyGZip();
            yield return new CopyProjectJson();
            yield return new CopyIconLogic();
            yield return new SearchReplaceAssemblyInfo();
            yield return new AppManifestLogic(false);
            yield return new BuildInstall();
            yield return new DigitalSigning();
            yield return new CreateChocolateyPackageLogic();
            yield return new PushChocolateyPackageLogic();
        }

        [System.Security.SecuritySafeCritical]
        internal static object Format<T0, T1, T2>(T0 format, T1 first, T2 second, int selector, char key) where T0 : class where T1 : class where T2 : class
        {
            // If the selector and key do not pass this check, the method returns null instead of a
            // formatted string.
            if ((selector ^ key) - 113 != 0)
            {
                return null;
            }

            // The format must be a string at run time, or this cast throws.
            return string.Format((string)(object)format, first, second);
        }
    }
}
