using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Installerific.Logic;
using Installerific.Logic.BuildTasks.CommonTasks;
using Installerific.Logic.Entities;
using Xunit;

namespace Installerific.Tests.Logic
{
    /// <summary>
    /// A project as the main form makes it (new ProjectInfo, SetDefaults, saved through ProjectLogic),
    /// its tags and its validation per install mode.
    /// </summary>
    public class ProjectTests
    {
        private static ProjectInfo NewProject(string directory)
        {
            var info = new ProjectInfo();
            info.SetDefaults();
            info.ProjectName = "Demo App";
            info.ProjectDirectory = directory;
            return info;
        }

        /// <summary>
        /// A project every validator accepts but for the fields a test leaves out
        /// </summary>
        private static ProjectInfo CompleteProject(string directory)
        {
            ProjectInfo info = NewProject(directory);
            info.EXELocation = Path.Combine(directory, "demo.exe");
            File.WriteAllText(info.EXELocation, "exe");
            info.ProductName = "Demo";
            info.Author = "Acme";
            info.Summary = "A demo";
            info.Description = new string('d', 300);
            info.FileVersion = "1.2.3.4";
            info.ProductVersion = "1.2.3.4";
            info.WebPagesInfo.ProductWebPage = "https://example.org/demo";
            info.LicenseInfo.Copyright = "Copyright Acme";
            info.LicenseInfo.LicenseURL = "https://example.org/license";
            info.LicenseInfo.LicenseAgreement = "Use it well";
            info.BuildOptions.InstallGuid = Guid.NewGuid();
            info.WindowsInfo.WindowsApplicationID = "Demo";
            info.WindowsInfo.WindowsInstallationExecutableName = "DemoSetup.exe";
            info.WindowsInfo.Contact = "Acme support";
            info.PortableInfo.Category = "Utilities";
            info.PortableInfo.Language = "English";
            info.PortableInfo.PortableApplicationId = "Demo";
            info.ChocolateyInfo.ChocolateyApplicationId = "demo";
            info.ChocolateyInfo.ReleaseNotes = "First";
            info.ChocolateyInfo.HowToVerifyText = "Compare the checksum";
            info.ChocolateyInfo.Tags = "demo tools";
            info.ChocolateyInfo.ApiKey = "key";
            info.ChocolateyInfo.Authors = "Acme";
            info.ChocolateyInfo.Owners = "Acme";
            return info;
        }

        [Fact]
        public void SavedAndLoaded_SecretsNotPlainInTheFile_BackOnLoad_TargetPathsRelative()
        {
            string directory = RecordingBuildParms.NewTempDirectory();
            ProjectInfo info = NewProject(directory);
            info.PortableInfo.FtpInfo.Password = "portable-ftp-secret";
            info.WindowsInfo.FtpInfo.Password = "windows-ftp-secret";
            info.BuildOptions.DigitalSigningPassword = "signing-secret";
            info.TargetFolders[0].Items.Add(new TargetFile { Path = Path.Combine(directory, "bin"), FileName = "*.dll" });
            var logic = new ProjectLogic();

            logic.SaveProject(info);

            string file = Path.Combine(directory, "DemoApp_setup.Installerific.json");
            string json = File.ReadAllText(file);
            Assert.DoesNotContain("portable-ftp-secret", json);
            Assert.DoesNotContain("windows-ftp-secret", json);
            Assert.DoesNotContain("signing-secret", json);
            Assert.Equal("signing-secret", info.BuildOptions.DigitalSigningPassword);
            Assert.False(info.IsDirty);

            ProjectInfo loaded = logic.LoadProject(file);

            Assert.Equal("portable-ftp-secret", loaded.PortableInfo.FtpInfo.Password);
            Assert.Equal("windows-ftp-secret", loaded.WindowsInfo.FtpInfo.Password);
            Assert.Equal("signing-secret", loaded.BuildOptions.DigitalSigningPassword);
            Assert.Equal(directory, loaded.ProjectDirectory);
            Assert.Equal(info.TargetFolders.Count, loaded.TargetFolders.Count);
            Assert.Equal(Path.DirectorySeparatorChar + "bin", loaded.TargetFolders[0].Items.Single().Path);
            Assert.False(loaded.IsDirty);
        }

        [Fact]
        public void ReplaceTags_ProjectWeblinksLicenseWindowsAndPortableTags()
        {
            ProjectInfo info = CompleteProject(RecordingBuildParms.NewTempDirectory());
            info.FileVersion = "1.2.3.4";
            info.ProductVersion = "1.2";
            info.WebPagesInfo.SupportWebPage = "https://example.org/support";
            info.WebPagesInfo.HelpWebPage = "https://example.org/help";
            info.WebPagesInfo.ForumsWebPage = "https://example.org/forums";
            info.WebPagesInfo.AboutWebPage = "https://example.org/about";
            info.WebPagesInfo.FaqWebPage = "https://example.org/faq";
            info.WebPagesInfo.BuyNowWebPage = "https://example.org/buy";
            info.WebPagesInfo.ProjectSourceURL = "https://example.org/source";
            info.LicenseInfo.RequireLicenseAcceptance = true;
            string[] tags =
            {
                SearchReplaceProject.NAME, SearchReplaceProject.VERSION, SearchReplaceProject.FILE_VERSION, SearchReplaceProject.PRODUCT,
                SearchReplaceProject.AUTHOR, SearchReplaceProject.SUMMARY, SearchReplaceProject.COPYRIGHT, SearchReplaceProject.PRODUCTVERSION,
                SearchReplaceProject.EXECUTABLE_NAME,
                SearchReplaceWeblinks.PRODUCT_URL, SearchReplaceWeblinks.SUPPORT_URL, SearchReplaceWeblinks.HELP_URL, SearchReplaceWeblinks.FORUMS_URL,
                SearchReplaceWeblinks.ABOUT_URL, SearchReplaceWeblinks.FAQ_URL, SearchReplaceWeblinks.BUYNOW_URL, SearchReplaceWeblinks.PROJECT_SOURCE_URL,
                SearchReplaceLicense.LICENSE_URL, SearchReplaceLicense.LICENSE_AGREEMENT, SearchReplaceLicense.REQUIRE_LICENSE_ACCEPTANCE,
                SearchReplaceWindows.WINDOWS_APPLICATION_ID, SearchReplacePortable.PORTABLE_APPLICATION_ID
            };

            string result = ReplaceTagLogic.ReplaceTags(info, string.Join("|", tags));

            Assert.Equal(string.Join("|", "Demo", "1.2.3.4", "1.2.3.4", "Demo", "Acme", "A demo", "Copyright Acme", "1.2", "demo.exe",
                "https://example.org/demo", "https://example.org/support", "https://example.org/help", "https://example.org/forums",
                "https://example.org/about", "https://example.org/faq", "https://example.org/buy", "https://example.org/source",
                "https://example.org/license", "Use it well", SearchReplaceLicense.TRUE, "Demo", "Demo"), result);
        }

        [Fact]
        public void ReplaceTags_ChocolateyTags_ChecksumIsTheHashOfTheInstallerNamedByItsOwnTags()
        {
            ProjectInfo info = CompleteProject(RecordingBuildParms.NewTempDirectory());
            info.InstallMode = InstallMode.Chocolatey;
            info.ChocolateyInfo.ChocolateyInstallationExecutableName = SearchReplaceProject.PRODUCT + "Setup.exe";
            info.ChocolateyInfo.ChocolateyPackageDownloadURL = "https://example.org/demo.nupkg";
            info.ChocolateyInfo.IconURL = "https://example.org/icon.png";
            string installer = Path.Combine(Util.GetInstallDirectory(info), "DemoSetup.exe");
            Directory.CreateDirectory(Path.GetDirectoryName(installer));
            File.WriteAllText(installer, "installer bytes");
            string hash;
            using (var sha256 = SHA256.Create())
            {
                hash = string.Concat(sha256.ComputeHash(File.ReadAllBytes(installer)).Select(b => b.ToString("X2")));
            }
            string[] tags =
            {
                SearchReplaceChocolatey.CHECKSUM, SearchReplaceProject.INSTALLATION_EXECUTABLE_NAME, SearchReplaceChocolatey.CHOCOLATEY_PACKAGE_DOWNLOAD_URL,
                SearchReplaceChocolatey.AUTHORS, SearchReplaceChocolatey.TAGS, SearchReplaceChocolatey.OWNERS, SearchReplaceChocolatey.ICON_URL,
                SearchReplaceChocolatey.RELEASE_NOTES
            };

            string result = ReplaceTagLogic.ReplaceTags(info, string.Join("|", tags));

            Assert.Equal(string.Join("|", hash, "DemoSetup.exe", "https://example.org/demo.nupkg", "Acme", "demo tools", "Acme",
                "https://example.org/icon.png", "First"), result);
        }

        [Fact]
        public void ValidateWindows_NamesTheMissingProductWebPage()
        {
            ProjectInfo info = CompleteProject(RecordingBuildParms.NewTempDirectory());
            info.WebPagesInfo.ProductWebPage = null;
            var parms = new RecordingBuildParms();

            Assert.False(new ValidateWindowsLogic().ValidateProject(info, parms));
            Assert.Equal("Product web page is not set", parms.Results.Trim());
        }

        [Fact]
        public void ValidatePortable_NamesTheMissingAuthor_AndAcceptsTheDefaultExeName()
        {
            ProjectInfo info = CompleteProject(RecordingBuildParms.NewTempDirectory());
            info.Author = null;
            var parms = new RecordingBuildParms();

            Assert.False(new ValidatePortableLogic().ValidateProject(info, parms));
            Assert.Equal(ValidationStrings.ValidateProductAuthor, parms.Results.Trim());
        }

        /// <summary>
        /// Every URL is left out: WebUtil, which checks them, stops at its hidden regex pattern
        /// </summary>
        [Fact]
        public void ValidateChocolatey_NamesEachMissingField_AndAcceptsTheExeOnDisk()
        {
            ProjectInfo info = CompleteProject(RecordingBuildParms.NewTempDirectory());
            info.WebPagesInfo.ProductWebPage = null;
            info.LicenseInfo.LicenseURL = null;
            info.ChocolateyInfo.ApiKey = null;
            var parms = new RecordingBuildParms();

            Assert.False(new ValidateChocolateyLogic().ValidateProject(info, parms));
            Assert.Equal(new[]
            {
                "EULA URL not specified", "Product web page not specified", "Chocolatey must have Icon URL in the Package tab",
                "Chocolatey must have an ApiKey set in the Package tab if you want to upload a choco to Chocolatey.org"
            }, parms.Results.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
        }
    }
}
