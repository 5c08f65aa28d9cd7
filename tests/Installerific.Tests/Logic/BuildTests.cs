using System;
using System.IO;
using Installerific.Logic;
using Installerific.Logic.Entities;
using Xunit;

namespace Installerific.Tests.Logic
{
    /// <summary>
    /// The build orchestrators on a small project in a temp folder: what their tasks produced before the build
    /// stopped, and what it stopped with. Each stops at a hidden string of the sources (see the report).
    /// </summary>
    public class BuildTests
    {
        /// <summary>A new project with every field the validators ask for, its executable in the temp folder.</summary>
        internal static ProjectInfo NewCompleteProject()
        {
            string folder = RecordingBuildParms.NewTempDirectory();
            string exe = Path.Combine(folder, "MyApp.exe");
            File.WriteAllText(exe, "program");

            ProjectInfo info = new ProjectInfo();
            info.SetDefaults();
            info.ProjectName = "MyApp";
            info.ProjectDirectory = Path.Combine(folder, "project");
            info.EXELocation = exe;
            info.ProductName = "My App";
            info.Author = "Jane Doe";
            info.Summary = "Does things";
            info.Description = "Does things well";
            info.FileVersion = "1.2.3.4";
            info.ProductVersion = "1.2.3";
            info.WebPagesInfo.ProductWebPage = "http://127.0.0.1/myapp";
            info.LicenseInfo.LicenseAgreement = "You may use it.";
            info.LicenseInfo.Copyright = "Copyright Jane Doe";
            info.PortableInfo.Category = "Utilities";
            info.PortableInfo.Language = "English";
            info.PortableInfo.PortableApplicationId = "MyAppPortable";
            info.WindowsInfo.WindowsApplicationID = "MyApp";
            info.WindowsInfo.WindowsInstallationExecutableName = "MyAppSetup.exe";
            info.WindowsInfo.Contact = "jane@example.com";
            info.BuildOptions.InstallGuid = Guid.NewGuid();
            return info;
        }

        [Fact]
        public void PortableBuildMakesTheAppFolderAndStopsAtTheLauncherCopy()
        {
            ProjectInfo info = NewCompleteProject();
            info.InstallMode = InstallMode.Portable;
            RecordingBuildParms parms = new RecordingBuildParms();

            bool built = new BuildPortableLogic().Build(info, parms);

            // Validation passed and the tasks ran in order up to CopyLauncherific, whose launcher file names are
            // hidden strings: Path.Combine gets null.
            Assert.False(built);
            Assert.True(string.IsNullOrEmpty(parms.Results), parms.Results);
            Assert.IsType<ArgumentNullException>(parms.LastException);
            Assert.Contains("Validating Portable inputs", parms.Messages);
            Assert.True(parms.Messages.IndexOf("Initializing the application directory") < parms.Messages.IndexOf("Creating data directory"));
            Assert.True(Directory.Exists(Path.Combine(Util.GetAppDirectory(info), "data")));
            Assert.DoesNotContain("Create Script", parms.Messages);
            Assert.Null(info.GetGoToNode());
        }

        [Fact]
        public void CanceledBuildRunsNoTask()
        {
            ProjectInfo info = NewCompleteProject();
            info.InstallMode = InstallMode.Portable;
            RecordingBuildParms parms = new RecordingBuildParms { Canceled = true };

            Assert.False(new BuildPortableLogic().Build(info, parms));
            Assert.Null(parms.LastException);
            Assert.False(Directory.Exists(Util.GetAppDirectory(info)));
        }

        [Fact]
        public void WindowsBuildOfAnIncompleteProjectStopsAtValidationAndNamesThePage()
        {
            ProjectInfo info = NewCompleteProject();
            info.InstallMode = InstallMode.Windows;
            info.Author = null;
            info.WebPagesInfo.ProductWebPage = null;
            RecordingBuildParms parms = new RecordingBuildParms();

            bool built = new BuildWindowsLogic().Build(info, parms);

            Assert.False(built);
            Assert.Contains("Author is not set", parms.Results);
            Assert.Contains("Product web page is not set", parms.Results);
            Assert.Equal("nodeProductInformation", info.GetGoToNode());
            Assert.False(Directory.Exists(Util.GetAppDirectory(info)));
        }

        [Fact]
        public void ChocolateyBuildStopsWhenValidationChecksTheWebPage()
        {
            ProjectInfo info = NewCompleteProject();
            info.InstallMode = InstallMode.Chocolatey;
            RecordingBuildParms parms = new RecordingBuildParms();

            bool built = new BuildChocolateyLogic().Build(info, parms);

            // ValidateChocolateyLogic checks the product page through WebUtil, whose whitespace pattern is a hidden
            // string, so the validation throws and no task runs.
            Assert.False(built);
            Assert.IsType<TypeInitializationException>(parms.LastException);
            Assert.Contains("Validating Chocolatey options...", parms.Messages);
            Assert.False(Directory.Exists(Util.GetAppDirectory(info)));
        }
    }
}
