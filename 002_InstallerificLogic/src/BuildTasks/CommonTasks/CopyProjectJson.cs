/*
 * Writes the project settings as indented JSON into the project directory, copies that file into
 * the build install directory, then deletes the one in the project directory. The JSON comes from
 * a clone of the project info whose portable and Windows FTP settings are replaced by new empty
 * objects. The file also holds two static helpers that run a string check or format only when a
 * selector/key pair matches, plus a holder class for a project info.
 */
using System.IO;
using Installerific.Logic.BuildTasks.Chocolatey;
using Newtonsoft.Json;
using KellermanSoftware.Common;
using Installerific.Logic.BuildTasks.WindowsInstall;
using Util = Installerific.Logic.Util;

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
            // The FTP resets below are made on this clone rather than on info.
            var copyPortableInfo = ObjectUtil.CloneWithSerialization(info);
            // New FTPInfo objects take the place of the configured FTP settings, so those settings
            // do not reach the written JSON.
            copyPortableInfo.PortableInfo.FtpInfo = new Entities.FTPInfo();
            copyPortableInfo.WindowsInfo.FtpInfo = new Entities.FTPInfo();

            string projectJsonFile = info.ProjectDirectory.Combine(typeof(SearchReplaceProject).LogicFormat(8, 820536752));

            var json = JsonConvert.SerializeObject(copyPortableInfo, Formatting.Indented);           
            File.WriteAllText(projectJsonFile, json);

            var buildDirectory = Util.GetBuildInstallDirectory(info);
            var destinationJsonFile = buildDirectory.Combine(typeof(PushChocolateyPackageLogic).LogicFormat( 3, 438029525));

            // Overwrite is enabled so that a copy left by an earlier build is replaced. Afterwards
            // only the build install directory keeps the file.
            File.Copy(projectJsonFile, destinationJsonFile, true);
            File.Delete(projectJsonFile);

            return true;
        }

        public static bool NullOrEmpty(string value)
        {
            return string.IsNullOrEmpty(value);
        }

        [System.Security.SecuritySafeCritical]
        internal static bool IsNullOrEmpty<T0>(T0 value, int selector, int key) where T0 : class
        {
            // Returns false unless selector XOR key equals 67. For example, selector 64 with key 3
            // gives 67, so the string check runs.
            if ((selector ^ key) - 67 != 0)
            {
                return false;
            }

            return NullOrEmpty((string)(object)value);
        }

        [System.Security.SecuritySafeCritical]
        internal static object Format<T0, T1, T2, T3>(T0 format, T1 arg0, T2 arg1, T3 arg2, int selector, char key) where T0 : class where T1 : class where T2 : class where T3 : class
        {
            // Same kind of gate with 23, where the char key is widened to int. For example,
            // selector 20 with key (char)3 gives 23; any other result returns null.
            if ((selector ^ key) - 23 != 0)
            {
                return null;
            }

            return string.Format((string)(object)format, arg0, arg1, arg2);
        }

        internal sealed class ProjectHolder
        {
            internal Entities.ProjectInfo Info;
        }
    }
}
