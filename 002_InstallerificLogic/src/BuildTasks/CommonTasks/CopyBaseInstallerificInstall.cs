/*
 * Build task whose PerformTask does no work and always returns true, so a build sequence
 * containing it just continues.
 */
using Installerific.Logic.BuildTasks.WindowsInstall;
using Installerific.Logic.Entities;

namespace Installerific.Logic.BuildTasks.CommonTasks
{ 
    public class CopyBaseInstallerificInstall : IBuildTask
    {
        public string Message => MsBuildParms.Ⴀ(14L, 0, typeof(ShortcutType), 438028498);

        public bool PerformTask(ProjectInfo info, IBuildParms parms)
        {
            return true;
        }
    }
}
