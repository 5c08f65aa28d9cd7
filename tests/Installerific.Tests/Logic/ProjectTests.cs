/*
 * Checks project persistence, tag replacement and validation on projects made the way the main
 * form makes them. Save and load go through ProjectLogic into a json file named from ProjectName.
 * The tests check that passwords are not written in plain text, come back on load and are left
 * intact in memory, and that a failed write leaves the project dirty. ReplaceTags is fed every tag
 * joined by "|", so one call's result can be compared with the expected values in the same order.
 * Validators are checked through Results, one line per missing field.
 */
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
        /// <summary>
        /// Only a name and directory are set on top of the defaults; the file name on save comes
        /// from ProjectName.
        /// </summary>
        private static ProjectInfo NewProject(string directory)
        {
            var info = new ProjectInfo();
            info.SetDefaults();
            info.ProjectName = "Demo App";
            info.ProjectDirectory = directory;
            return info;
        }

        /// <summary>
        /// The build tests' complete project, with what Chocolatey asks for besides
        /// </summary>
        private static ProjectInfo CompleteProject()
        {
            ProjectInfo info = BuildTests.NewCompleteProject();
            // Chocolatey validation is given a 300-character description in place of the short
            // one, together with the licence URL and package fields below.
            info.Description = new string('d', 300);
            info.LicenseInfo.LicenseURL = "https://example.org/license";
            info.ChocolateyInfo.ChocolateyApplicationId = "myapp";
            info.ChocolateyInfo.ReleaseNotes = "First";
            info.ChocolateyInfo.HowToVerifyText = "Compare the checksum";
            info.ChocolateyInfo.Tags = "myapp tools";
            info.ChocolateyInfo.ApiKey = "key";
            info.ChocolateyInfo.Authors = "Jane Doe";
            info.ChocolateyInfo.Owners = "Jane Doe";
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
            // The item path is absolute, inside the project directory; after a load it comes back
            // as "bin", relative to the project.
            info.TargetFolders[0].Items.Add(new TargetFile { Path = Path.Combine(directory, "bin"), FileName = "*.dll" });
            var logic = new ProjectLogic();

            logic.SaveProject(info);

            // The name is ProjectName with its space removed plus "_setup.Installerific.json":
            // "Demo App" gives DemoApp_setup.Installerific.json.
            string file = Path.Combine(directory, "DemoApp_setup.Installerific.json");
            string json = File.ReadAllText(file);
            Assert.DoesNotContain("portable-ftp-secret", json);
            Assert.DoesNotContain("windows-ftp-secret", json);
            Assert.DoesNotContain("signing-secret", json);
            // Saving must leave the in-memory password readable and clear IsDirty on success.
            Assert.Equal("signing-secret", info.BuildOptions.DigitalSigningPassword);
            Assert.False(info.IsDirty);

            ProjectInfo loaded = logic.LoadProject(file);

            Assert.Equal("portable-ftp-secret", loaded.PortableInfo.FtpInfo.Password);
            Assert.Equal("windows-ftp-secret", loaded.WindowsInfo.FtpInfo.Password);
            Assert.Equal("signing-secret", loaded.BuildOptions.DigitalSigningPassword);
            // On load, ProjectDirectory is the folder the file was read from.
            Assert.Equal(directory, loaded.ProjectDirectory);
            Assert.Equal(info.TargetFolders.Count, loaded.TargetFolders.Count);
            Assert.Equal("bin", loaded.TargetFolders[0].Items.Single().Path);
            Assert.False(loaded.IsDirty);
        }

        /// <summary>
        /// Runs once with a password and once with null, so the failure path must also handle a
        /// missing password.
        /// </summary>
        [Theory]
        [InlineData("signing-secret")]
        [InlineData(null)]
        public void SaveThatCannotWriteTheFile_KeepsTheSecretsPlainAndTheChangesUnsaved(string signingPassword)
        {
            string directory = RecordingBuildParms.NewTempDirectory();
            ProjectInfo info = NewProject(directory);
            info.BuildOptions.DigitalSigningPassword = signingPassword;
            // A folder where the project file goes
            Directory.CreateDirectory(Path.Combine(directory, info.FileName));

            Assert.ThrowsAny<Exception>(() => new ProjectLogic().SaveProject(info));

            // After the failure the password is plain again and IsDirty still true, so the project
            // can be saved once the cause is removed.
            Assert.Equal(signingPassword, info.BuildOptions.DigitalSigningPassword);
            Assert.True(info.IsDirty);
        }

        [Fact]
        public void ReplaceTags_ProjectWeblinksLicenseWindowsAndPortableTags()
        {
            ProjectInfo info = CompleteProject();
            info.WebPagesInfo.SupportWebPage = "https://example.org/support";
            info.WebPagesInfo.HelpWebPage = "https://example.org/help";
            info.WebPagesInfo.ForumsWebPage = "https://example.org/forums";
            info.WebPagesInfo.AboutWebPage = "https://example.org/about";
            info.WebPagesInfo.FaqWebPage = "https://example.org/faq";
            info.WebPagesInfo.BuyNowWebPage = "https://example.org/buy";
            info.WebPagesInfo.ProjectSourceURL = "https://example.org/source";
            info.LicenseInfo.RequireLicenseAcceptance = true;
            // The order of the tags here is the order of the expected values in the assert below.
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

            Assert.Equal(string.Join("|", "My App", "1.2.3.4", "1.2.3.4", "My App", "Jane Doe", "Does things", "Copyright Jane Doe", "1.2.3", "MyApp.exe",
                "http://127.0.0.1/myapp", "https://example.org/support", "https://example.org/help", "https://example.org/forums",
                "https://example.org/about", "https://example.org/faq", "https://example.org/buy", "https://example.org/source",
                "https://example.org/license", "You may use it.", SearchReplaceLicense.TRUE, "MyApp", "MyAppPortable"), result);
        }

        [Fact]
        public void ReplaceTags_ChocolateyTags_ChecksumIsTheHashOfTheInstallerNamedByItsOwnTags()
        {
            ProjectInfo info = CompleteProject();
            info.InstallMode = InstallMode.Chocolatey;
            // The installer name itself holds the PRODUCT tag, so it must resolve to "My
            // AppSetup.exe" before the checksum looks for the file.
            info.ChocolateyInfo.ChocolateyInstallationExecutableName = SearchReplaceProject.PRODUCT + "Setup.exe";
            info.ChocolateyInfo.ChocolateyPackageDownloadURL = "https://example.org/demo.nupkg";
            info.ChocolateyInfo.IconURL = "https://example.org/icon.png";
            // The installer is written under Util.GetInstallDirectory with that resolved name, so
            // the checksum tag can find it.
            string installer = Path.Combine(Util.GetInstallDirectory(info), "My AppSetup.exe");
            Directory.CreateDirectory(Path.GetDirectoryName(installer));
            File.WriteAllText(installer, "installer bytes");
            string hash;
            using (var sha256 = SHA256.Create())
            {
                // Each hash byte becomes two upper-case hex digits, concatenated; the CHECKSUM tag
                // must give exactly this text.
                hash = string.Concat(sha256.ComputeHash(File.ReadAllBytes(installer)).Select(b => b.ToString("X2")));
            }
            string[] tags =
            {
                SearchReplaceChocolatey.CHECKSUM, SearchReplaceProject.INSTALLATION_EXECUTABLE_NAME, SearchReplaceChocolatey.CHOCOLATEY_PACKAGE_DOWNLOAD_URL,
                SearchReplaceChocolatey.AUTHORS, SearchReplaceChocolatey.TAGS, SearchReplaceChocolatey.OWNERS, SearchReplaceChocolatey.ICON_URL,
                SearchReplaceChocolatey.RELEASE_NOTES
            };

            string result = ReplaceTagLogic.ReplaceTags(info, string.Join("|", tags));

            Assert.Equal(string.Join("|", hash, "My AppSetup.exe", "https://example.org/demo.nupkg", "Jane Doe", "myapp tools", "Jane Doe",
                "https://example.org/icon.png", "First"), result);
        }

        [Fact]
        public void ValidatePortable_NamesTheMissingAuthor_AndAcceptsTheDefaultExeName()
        {
            ProjectInfo info = CompleteProject();
            info.Author = null;
            var parms = new RecordingBuildParms();

            // Only Author is missing, so Results holds just ValidateProductAuthor; Trim drops the
            // line break around it.
            Assert.False(new ValidatePortableLogic().ValidateProject(info, parms));
            Assert.Equal(ValidationStrings.ValidateProductAuthor, parms.Results.Trim());
        }

        /// <summary>
        /// Every URL is left out: WebUtil, which checks them, stops at its hidden regex pattern
        /// </summary>
        [Fact]
        public void ValidateChocolatey_NamesEachMissingField_AndAcceptsTheExeOnDisk()
        {
            ProjectInfo info = CompleteProject();
            info.WebPagesInfo.ProductWebPage = null;
            info.LicenseInfo.LicenseURL = null;
            info.ChocolateyInfo.ApiKey = null;
            var parms = new RecordingBuildParms();

            Assert.False(new ValidateChocolateyLogic().ValidateProject(info, parms));
            // The messages come in the validator's check order: EULA URL, product page, icon URL,
            // API key; the icon URL appears because CompleteProject never sets one, and empty
            // entries from the NewLine split are dropped.
            Assert.Equal(new[]
            {
                "EULA URL not specified", "Product web page not specified", "Chocolatey must have Icon URL in the Package tab",
                "Chocolatey must have an ApiKey set in the Package tab if you want to upload a choco to Chocolatey.org"
            }, parms.Results.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
        }
    }
}
