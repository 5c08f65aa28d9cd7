/*
 * Uploads the Windows install JSON to the FTP server configured for the Windows build, and skips
 * the upload when no user name is set. PerformTask stores the parameters and project in fields
 * before anything else, because the upload helper and the FTP library's log callback read them
 * from there. The connection is always closed in a finally block, while connection or upload
 * errors still reach the caller.
 */
#region

using System;
using System.IO;
using KellermanSoftware.NetFtpLibrary;
using Installerific.Logic.BuildTasks.CommonTasks;
using Installerific.Logic.Entities;
using Installerific.Logic.BuildTasks.Chocolatey;

#endregion

namespace Installerific.Logic.BuildTasks.WindowsInstall
{
    public class FtpWindows : IBuildTask
    {
        private IBuildParms _buildParms;
        private ProjectInfo _projectInfo;

        public string Message => "Ftp Windows";

        public bool PerformTask(ProjectInfo info, IBuildParms parms)
        {
            _buildParms = parms;
            _projectInfo = info;

            // A missing user name is not a failure: the task logs a message and reports success,
            // so the build continues.
            if (string.IsNullOrEmpty(info.WindowsInfo.FtpInfo.UserName))
            {
                parms.LogMessage("No FTP user name specified, skipping FTP upload");
                return true;
            }

            FTP ftp = LibraryFactory.Ftp;

            ftp.Host = info.WindowsInfo.FtpInfo.Host;
            ftp.UserName = info.WindowsInfo.FtpInfo.UserName;
            ftp.Password = info.WindowsInfo.FtpInfo.Password;
            ftp.CustomLogger = FtpCustomLogger; //this sets the logger

            if (info.WindowsInfo.FtpInfo.EnableSSL)
                ftp.EnableSSL = true;

            try
            {
                ftp.Connect();

                UploadFiles(info, ftp);
            }
            finally
            {
                ftp.Disconnect();
            }
            return true;
        }

        private void UploadFiles(ProjectInfo info, FTP ftp)
        {
            _buildParms.LogMessage("Uploading Windows install file");
            var pathInfo = Util.GetInstallDirectory(info);
            // The remote file name is the installer executable name with .exe swapped for .json
            // before tags are expanded. For example, {ProductName}Setup.exe becomes FooSetup.json
            // when ProductName is Foo. The swap is case-sensitive and replaces every occurrence.
            var json = ReplaceTagLogic.ReplaceTags(_projectInfo, _projectInfo.WindowsInfo.WindowsInstallationExecutableName.Replace(".exe", ".json"));
            var filePath = Path.Combine(pathInfo, json);
            ftp.UploadFile(filePath, info.WindowsInfo.FtpInfo.AppFtpPath);
        }

        private void FtpCustomLogger(object sender, string message)
        {
            _buildParms.LogMessage(message);
        }

        [System.Security.SecuritySafeCritical]
        internal static System.Collections.Generic.IEnumerable<string> GetFiles<T0, T1>(T0 directory, T1 pattern, char selector, int key) where T0 : class where T1 : class
        {
            // Returns null unless the selector character's code XOR key equals 35.
            if ((selector ^ key) - 35 != 0)
            {
                return null;
            }

            return Directory.GetFiles((string)(object)directory, (string)(object)pattern);
        }
    }
}
