using System.Collections.Generic;
using Installerific.Logic.BuildTasks;
using Installerific.Logic.BuildTasks.CommonTasks;
using Installerific.Logic.BuildTasks.Portable;
using Installerific.Logic.Entities;

namespace Installerific.Logic
{
    /// <summary>Builds a portable app (PortableApps.com format) and uploads it with its auto-update file.</summary>
    public class BuildPortableLogic : BuildLogicBase
    {
        protected override string ModeNode => "nodePortableAppInformation";

        protected override bool Validate(ProjectInfo info, IBuildParms parms)
        {
            return new ValidatePortableLogic().ValidateProject(info, parms);
        }

        protected override IEnumerable<IBuildTask> GetTasks(IBuildParms parms)
        {
            // The application folder is filled first, then counted and packed; the packed files go into the
            // installer project, which is compiled, signed, zipped and uploaded.
            yield return new InitializeAppDirectory();
            yield return new CopyApplicationFiles();
            yield return new CreateDataDirectory();
            yield return new CopyLauncherific();
            yield return new CreateAppDirectory();
            yield return new CreatePortableHelp();
            yield return new GatherFileStatistics();
            yield return new GZipApp();
            if (!parms.SkipCopyBaseInstallerificInstall)
                yield return new CopyBaseInstallerificInstall();
            yield return new CopyBaseInstallToInstall();
            yield return new CopyGZip();
            yield return new CopyProjectJson();
            yield return new SearchReplaceAssemblyInfo();
            yield return new BuildInstall();
            yield return new DigitalSigning();
            yield return new ZipInstall();
            yield return new FtpPortable();
        }
    }
}
