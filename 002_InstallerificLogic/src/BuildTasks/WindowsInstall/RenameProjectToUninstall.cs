#region

using System.IO;
using KellermanSoftware.Common;
using Installerific.Logic.BuildTasks.CommonTasks;
using Installerific.Logic.Entities;
using Installerific.Logic.BuildTasks.Chocolatey;

#endregion

namespace Installerific.Logic.BuildTasks.WindowsInstall
{
    public class RenameProjectToUninstall : IBuildTask
    {
        public string Message => "Rename Project to Uninstall";

        public bool PerformTask(ProjectInfo info, IBuildParms parms)
        {
            var uninstallDirectory = Path.Combine(Util.GetBuildUninstallDirectory(info), "app.json");

            var json = File.ReadAllText(uninstallDirectory);
            var projectName = ReplaceTagLogic.ReplaceTags(info, "{ProductName} Uninstall").Replace(" ", string.Empty);

            json = StringUtil.ReplaceTagValue(json, "\"ProjectName\": \"", "\"", projectName);

            File.WriteAllText(uninstallDirectory, json);
            return true;
        }
    }
}
