using System.IO;
using Installerific.Logic.BuildTasks.Chocolatey;
using Newtonsoft.Json;
using KellermanSoftware.Common;
using Installerific.Logic.BuildTasks.WindowsInstall;
using Util = Installerific.Logic.BuildTasks.CommonTasks.Util;

namespace Installerific.Logic.BuildTasks.CommonTasks
{
    public class CopyProjectJson : IBuildTask
    {
        public string Message
        {
            get { return typeof(PushChocolateyPackageLogic).LogicFormat( 5, 438028562); }
        }

        public bool PerformTask(Entities.ProjectInfo info, IBuildParms parms)
        {
            var copyPortableInfo = ObjectUtil.CloneWithSerialization(info);
            copyPortableInfo.PortableInfo.FtpInfo = new Entities.FTPInfo();
            copyPortableInfo.WindowsInfo.FtpInfo = new Entities.FTPInfo();

            string projectJsonFile = info.ProjectDirectory.Combine(typeof(SearchReplaceProject).LogicFormat(8, 820536752));

            var json = JsonConvert.SerializeObject(copyPortableInfo, Formatting.Indented);           
            File.WriteAllText(projectJsonFile, json);

            var buildDirectory = Util.GetBuildInstallDirectory(info);
            var destinationJsonFile = buildDirectory.Combine(typeof(PushChocolateyPackageLogic).LogicFormat( 3, 438029525));

            File.Copy(projectJsonFile, destinationJsonFile, true);
            File.Delete(projectJsonFile);

            return true;
        }
    }
}
