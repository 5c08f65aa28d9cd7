/*
 * Ensures that a data subfolder exists inside the portable application directory, creating it when
 * absent, and always reports success.
 */
namespace Installerific.Logic.BuildTasks.Portable
{
    using Installerific.Logic.BuildTasks.CommonTasks;
    using Installerific.Logic.Entities;

    public class CreateDataDirectory : IBuildTask
    {
        public string Message
        {
            get { return "Creating data directory"; }
        }

        public bool PerformTask(ProjectInfo info, IBuildParms parms)
        {
            var appDirectory = Util.GetAppDirectory(info);
            var dataDirectory = System.IO.Path.Combine(appDirectory, "data");
            
            // Reruns leave an existing data folder and its contents untouched, and a failure to
            // create it throws rather than returning false.
            if (!System.IO.Directory.Exists(dataDirectory)) 
            {
                System.IO.Directory.CreateDirectory(dataDirectory);
            }

            return true;
        } 
    }
}
