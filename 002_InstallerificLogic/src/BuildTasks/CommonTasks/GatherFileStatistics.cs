/*
 * Counts every file under the application directory, including subfolders, and stores that count
 * and the total size on the project. It then saves the project.
 */
using Installerific.Logic.Entities;
using System.IO;

namespace Installerific.Logic.BuildTasks.CommonTasks
{
    public class GatherFileStatistics : IBuildTask
    {
        public string Message { get { return "Gather File Statistics"; } }

        public bool PerformTask(ProjectInfo info, IBuildParms parms)
        {
            var appDirectory = Util.GetAppDirectory(info);
            // This holds the path array, so its Length is the count. For example, three files
            // across nested folders give 3.
            var fileCount = Directory.GetFiles(appDirectory, "*", SearchOption.AllDirectories);
            info.CountOfFiles = fileCount.Length;
            
            info.SumOfFileSizes = Util.GetFileSize(appDirectory);
            ProjectLogic logic = new ProjectLogic();
            // Saving writes the new statistics. This task never calls UpdateProgress.
            logic.SaveProject(info);

            return true;
        }

        /// <summary>
        /// Returns 0 unless selector XOR key equals 118. Otherwise it casts value to string, which
        /// throws if value is another class.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal static int GetLength<T0>(T0 value, char selector, int key) where T0 : class
        {
            if ((selector ^ key) - 118 != 0)
            {
                return 0;
            }

            return ((string)(object)value).Length;
        }
    }
}
