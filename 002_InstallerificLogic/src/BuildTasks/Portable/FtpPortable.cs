/*
 * Publishes a portable build over FTP. It connects with the project's host, user name, password
 * and optional SSL, then uploads the installer from the install directory. It then writes a JSON
 * auto-update record with the download URL and file version to a local file and uploads that file
 * too. PerformTask stores the build parameters and project in _context first, and every helper and
 * the FTP log handler read from that field.
 */
using System;
using KellermanSoftware.NetFtpLibrary;
using System.IO;
using Installerific.Logic.BuildTasks.Chocolatey;
using Installerific.Logic.BuildTasks.CommonTasks;
using Installerific.Logic.BuildTasks.WindowsInstall;
using Installerific.Logic.Entities;
using Newtonsoft.Json;

namespace Installerific.Logic.BuildTasks.Portable
{
    public class FtpPortable : IBuildTask
    {
        [System.Security.SecuritySafeCritical]
        static FtpPortable()
        {
            WindowsInstall.CopyBaseInstallToUninstaller.Ⴀ();
        }

        public string Message => MsBuildParms.Ⴀ(9L, 5, typeof(ConfigLogic), 438029351);

        public bool PerformTask(ProjectInfo info, IBuildParms parms)
        {
            FTP ftpObj = null;

            _context.BuildParms = parms;
            _context.Project = info;

            // A blank user name or host is not an error: the task logs a message and returns true,
            // so the build continues without publishing.
            if (string.IsNullOrWhiteSpace(info.PortableInfo.FtpInfo.UserName))
            {
                parms.LogMessage(CommonTasks.InitializeAppDirectory.Ⴍ(1L, null, 0, 1280300573));
                return true;
            }

            if (string.IsNullOrWhiteSpace(info.PortableInfo.FtpInfo.Host))
            {
                parms.LogMessage(CommonTasks.InitializeAppDirectory.Ⴍ(1L, null, 0, 1280300573));
                return true;
            }

            ftpObj = LibraryFactory.Ftp;
#pragma warning disable 612
            ftpObj.Host = info.PortableInfo.FtpInfo.Host;
#pragma warning restore 612
            ftpObj.Username = info.PortableInfo.FtpInfo.UserName;
            ftpObj.Password = info.PortableInfo.FtpInfo.Password;
            // Ftp_CustomLogger writes through _context.BuildParms, which was assigned above before
            // this subscription.
            ftpObj.CustomLogger += new FTP.CustomLoggerEventHandler(Ftp_CustomLogger);
            
            if (info.PortableInfo.FtpInfo.EnableSSL)
            {
                Defaults.SetEnableSsl<FTP>(ftpObj, true, '\u0379', 860);
            }

            // There is no catch, so a failed connect or upload propagates out of PerformTask,
            // while the finally block still disposes the FTP object. Because the installer goes up
            // first, a failure there means no auto-update record is written or uploaded.
            try
            {
                ftpObj.Connect();

                UploadInstaller(info, ftpObj);

                
                var ver = CreateAutoUpdateFile();

                UploadAutoUpdateFile(ftpObj, ver);

                ftpObj.Disconnect();
            }
            finally
            {
                ftpObj.Dispose();
            }

            return true;
        }

        private void UploadAutoUpdateFile(FTP ftp, string ver)
        {
            // ver is the local path returned by CreateAutoUpdateFile, not a version number; it is
            // both logged and used as the upload source.
            _context.BuildParms.LogMessage(Defaults.Ⴍ(ver, 10L, 8, 102437428));

            // With no auto-update FTP path the upload is skipped, but the local JSON file has
            // already been written and stays on disk.
            if (BuildTasks.CommonTasks.CopyProjectJson.IsNullOrEmpty<string>(_context.Project.PortableInfo.FtpInfo.AutoUpdateFtpPath, 519, 580))
            {
                _context.BuildParms.LogMessage(BuildTasks.CommonTasks.SearchReplaceProject.Ⴓ(820535711, 1L, 3));
                return;
            }

            ftp.UploadFile(ver, _context.Project.PortableInfo.FtpInfo.AutoUpdateFtpPath);
        }

        private string CreateAutoUpdateFile()
        {
            _context.BuildParms.LogMessage(BuildTasks.CommonTasks.SearchReplaceProject.Ⴓ(820535612, 14L, 0));

            var obj = new AutoUpdate();
            obj.DownloadUrl = _context.Project.PortableInfo.PortableDownloadUrl;
            obj.FileVersion = _context.Project.FileVersion;

            var filePackageJson = WindowsInstall.CopyIconToUninstaller.TransformPath<string>(MsBuildParms.Ⴀ(13L, 3, typeof(WizardInfo), 438028882), 765, '˔');

            // File.WriteAllText replaces any file already at that path, so each run leaves only
            // the latest indented JSON record.
            System.IO.File.WriteAllText(filePackageJson, CreateChocolateyPackageLogic.SerializeObject<object>(obj, Formatting.Indented, '\u0378', '͙'));

            return filePackageJson;
        }

        private void UploadInstaller(ProjectInfo info, FTP ftpObj)
        {
            _context.BuildParms.LogMessage(MsBuildParms.Ⴀ(14L, 1, typeof(RenameProjectToUninstall), 438029612));
            // The remote name is the configured executable name after one constant replacement and
            // ReplaceTags substitution, and the local file must exist under the install directory
            // with that same name.
            var content = ReplaceTagLogic.ReplaceTags(_context.Project, WindowsInstall.AppManifestLogic.Replace<string, string, string>(_context.Project.PortableInfo.PortableInstallationExecutableName, MsBuildParms.Ⴀ(9L, 0, typeof(ChocolateyUtil), 438029604), Defaults.Ⴍ(null, 13L, 6, 102438627), 345, 303));
            var filePath = WindowsInstall.CopyJsonFilesToUninstaller.Combine<string, string>(Util.GetInstallDirectory(info), content, 373, 277);

            ftpObj.UploadFile(filePath, _context.Project.PortableInfo.FtpInfo.AppFtpPath);
        }
        
        private void Ftp_CustomLogger(object sender, string value)
        {
            _context.BuildParms.LogMessage(value);
        }

        [System.Security.SecuritySafeCritical]
        internal static string GetMessage<T>(T exception, int key1, int key2) where T : Exception
        {
            return exception.Message;
        }

        private Helpers.PortableLauncherParameters.BuildContext _context = new Helpers.PortableLauncherParameters.BuildContext();
    }
}
