using System.IO;
using Installerific.Logic.Entities;
using Installerific.Logic.BuildTasks.Chocolatey;
using Installerific.Logic.BuildTasks.WindowsInstall;
using KellermanSoftware.Common;

namespace Installerific.Logic.BuildTasks.CommonTasks
{
    public class SearchReplaceAssemblyInfo : IBuildTask
    {
        internal static char[] Ⴄ;

        //Properties

        public string Message => MsBuildParms.Ⴀ(11L, 7, typeof(IBuildTask), 438029012);

        public bool PerformTask(ProjectInfo info, IBuildParms parms)
        {
            var dir = Util.GetBuildInstallDirectory(info);
            var file = WindowsInstall.CopyJsonFilesToUninstaller.Combine<string, string>(dir, Defaults.Ⴍ(null, 0L, 3, 102437257), 413, 509);


            var body = Defaults.ReadAllText<string>(file, 691, 716);

            body = body.ReplaceTagValue(MsBuildParms.Ⴀ(2L, 8, typeof(GZipApp), 438029108), Defaults.Ⴍ(null, 15L, 4, 102437211), info.ProductName);

            body = body.ReplaceTagValue(InitializeAppDirectory.Ⴍ(4L, null, 4, 1280299571), Defaults.Ⴍ(null, 15L, 3, 102437212), info.Author);
           
            body = body.ReplaceTagValue(SearchReplaceProject.Ⴓ(820535654, 3L, 8), Defaults.Ⴍ(null, 11L, 5, 102437210), info.ProductName);

            body = body.ReplaceTagValue(Defaults.Ⴍ(null, 3L, 6, 102437205), Defaults.Ⴍ(null, 3L, 7, 102437208), info.LicenseInfo.Copyright);

            body = body.ReplaceTagValue(Defaults.Ⴍ(null, 1L, 2, 102437232), Defaults.Ⴍ(null, 4L, 1, 102437214), info.ProductVersion);

#pragma warning disable 612
            body = body.ReplaceTagValue(MsBuildParms.Ⴀ(1L, 8, typeof(Ⴍ.ႭႳ), 438029083), Defaults.Ⴍ(null, 0L, 6, 102437209), info.FileVersion);
#pragma warning restore 612

            File.WriteAllText(file, body);

            return true;
        }
    }
}
