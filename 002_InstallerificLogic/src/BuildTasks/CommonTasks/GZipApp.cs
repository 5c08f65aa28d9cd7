/*
 * Compresses the application directory into a .gz file in the project directory, named after the
 * install mode. It logs and reports progress for each path through a callback.
 */
using Installerific.Logic.Entities;
using KellermanSoftware.Common;
using System.IO;

namespace Installerific.Logic.BuildTasks.CommonTasks
{
    public class GZipApp : IBuildTask
    {
        public string Message { get { return "Compress Application Files"; } }

        public bool PerformTask(ProjectInfo info, IBuildParms parms)
        {
            KellermanSoftware.Common.GZip zip = new KellermanSoftware.Common.GZip();
            var appDirectory = Util.GetAppDirectory(info);

            var targetFolder = Path.Combine(info.ProjectDirectory, info.InstallMode + ".gz");

            // Progress advances once per path the compressor reports, so the number of steps
            // depends on the file count rather than being one per task.
            zip.CompressDirectory(appDirectory, targetFolder, delegate(string ePath)
            {
                parms.LogMessage("Compress " + ePath);
                parms.UpdateProgress();
            });

            return true;
        }
    }
}
