/*
 * Runs the Portable, Windows and Chocolatey build orchestrators, the uninstaller task and the
 * Chocolatey push against a complete project in a temp folder. Each result is checked through
 * RecordingBuildParms, which collects progress Messages, the Results text and the LastException
 * the build ended with. Build returns false on every path here, so the tests tell the cases apart
 * by the messages seen, the folders made and the exception or result recorded. NewCompleteProject
 * is shared with ProjectTests. The push test points ChocolateyInstall at a fake choco script and
 * restores the variable in finally.
 */
using System;
using System.IO;
using Installerific.Logic;
using Installerific.Logic.BuildTasks.Chocolatey;
using Installerific.Logic.BuildTasks.WindowsInstall;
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
            // Each call gets a new temp folder; the executable only has to exist and be named
            // MyApp.exe, which the tag tests expect for the executable-name tag, so its content is
            // plain text.
            string folder = RecordingBuildParms.NewTempDirectory();
            string exe = Path.Combine(folder, "MyApp.exe");
            File.WriteAllText(exe, "program");

            ProjectInfo info = new ProjectInfo();
            // Defaults come first so the fields below overwrite them, while the default target
            // folders remain.
            info.SetDefaults();
            info.ProjectName = "MyApp";
            // The project lives in a subfolder of the temp folder; app, package and install
            // folders are derived from it through Util.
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
            // Empty Results means validation passed; passing Results as the message shows whatever
            // text appeared if it did not.
            Assert.True(string.IsNullOrEmpty(parms.Results), parms.Results);
            Assert.IsType<ArgumentNullException>(parms.LastException);
            Assert.Contains("Validating Portable inputs", parms.Messages);
            // Compares positions in the message list, so the application directory must be
            // initialized before the data directory is created.
            Assert.True(parms.Messages.IndexOf("Initializing the application directory") < parms.Messages.IndexOf("Creating data directory"));
            // The data folder under the app directory proves the tasks ran before the build
            // stopped.
            Assert.True(Directory.Exists(Path.Combine(Util.GetAppDirectory(info), "data")));
            // No Create Script message shows the build stopped before that task.
            Assert.DoesNotContain("Create Script", parms.Messages);
            // No page is named for the tree to jump to, since no validation error occurred.
            Assert.Null(info.GetGoToNode());
        }

        [Fact]
        public void CanceledBuildRunsNoTask()
        {
            ProjectInfo info = NewCompleteProject();
            info.InstallMode = InstallMode.Portable;
            // Canceled is set before Build, so nothing runs: no exception is recorded and the app
            // directory is never created.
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
            // Two fields are cleared so Results must name both, and GetGoToNode must point at
            // nodeProductInformation, the page that holds them.
            info.Author = null;
            info.WebPagesInfo.ProductWebPage = null;
            RecordingBuildParms parms = new RecordingBuildParms();

            bool built = new BuildWindowsLogic().Build(info, parms);

            Assert.False(built);
            Assert.Contains("Author is not set", parms.Results);
            Assert.Contains("Product web page is not set", parms.Results);
            Assert.Equal("nodeProductInformation", info.GetGoToNode());
            // Validation stops the build before any task creates the app directory.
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
            // TypeInitializationException is what the runtime throws when a type's static
            // initialization fails, and the type stays unusable for the rest of the process.
            Assert.IsType<TypeInitializationException>(parms.LastException);
            Assert.Contains("Validating Chocolatey options...", parms.Messages);
            Assert.False(Directory.Exists(Util.GetAppDirectory(info)));
        }

        [Fact]
        public void UninstallerWhoseCompileFailsStopsTheBuild()
        {
            ProjectInfo info = NewCompleteProject();
            info.InstallMode = InstallMode.Windows;
            // The uninstaller is compiled from Install\Install.sln under the build-uninstall
            // directory, so the test puts its own solution there.
            string solution = Path.Combine(Util.GetBuildUninstallDirectory(info), "Install", "Install.sln");
            Directory.CreateDirectory(Path.GetDirectoryName(solution));
            // The solution lists one C# project whose csproj file does not exist, so compiling it
            // has to fail.
            File.WriteAllText(solution, "Microsoft Visual Studio Solution File, Format Version 12.00\nProject(\"{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}\") = \"Install\", \"Missing.csproj\", \"{11111111-1111-1111-1111-111111111111}\"\nEndProject\n");
            RecordingBuildParms parms = new RecordingBuildParms();

            Assert.False(new BuildUninstaller().PerformTask(info, parms));

            // Results holds exactly this message and nothing else.
            Assert.Equal("Compile unsuccessful. Could not build uninstaller.", parms.Results);
        }

        [Fact]
        public void ChocolateyPushKeepsTheApiKeyOutOfTheLogAndPassesAPackageFolderWithASpaceAsOneArgument()
        {
            ProjectInfo info = NewCompleteProject();
            info.InstallMode = InstallMode.Chocolatey;
            // A space in the project directory puts a space in the package folder path, which the
            // push must quote so it arrives as one argument.
            info.ProjectDirectory = Path.Combine(info.ProjectDirectory, "my project");
            info.ChocolateyInfo.ApiKey = "secret-api-key";
            Directory.CreateDirectory(Util.GetPackageDirectory(info));
            // A .nupkg in the package directory gives the push a package to send.
            File.WriteAllText(Path.Combine(Util.GetPackageDirectory(info), "myapp.1.2.3.nupkg"), "package");
            // A choco.exe that prints each argument it got on a line of its own, then fails so its output is thrown
            string chocolateyInstall = RecordingBuildParms.NewTempDirectory();
            string choco = Path.Combine(chocolateyInstall, "bin", "choco.exe");
            Directory.CreateDirectory(Path.GetDirectoryName(choco));
            // The fake choco is a shell script made runnable with chmod +x, so this test needs sh
            // and chmod on the machine.
            File.WriteAllText(choco, "#!/bin/sh\nprintf '%s\\n' \"$@\"\nexit 1\n");
            System.Diagnostics.Process.Start("chmod", "+x \"" + choco + "\"").WaitForExit();
            string previous = Environment.GetEnvironmentVariable("ChocolateyInstall");
            // The push finds choco through ChocolateyInstall\bin\choco.exe; the previous value is
            // kept so finally can restore it.
            Environment.SetEnvironmentVariable("ChocolateyInstall", chocolateyInstall);
            RecordingBuildParms parms = new RecordingBuildParms();
            try
            {
                // The script exits with 1, so the push throws InvalidOperationException, and its
                // message carries the script's output, one argument per line.
                var pushed = Assert.Throws<InvalidOperationException>(() => new PushChocolateyPackageLogic().PerformTask(info, parms));

                // Splitting on newlines gives the arguments back; the element after "-s" is the
                // source folder and the one after "-k" is the key.
                string[] arguments = pushed.Message.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal(Path.Combine(Util.GetPackageDirectory(info), "source"), arguments[Array.IndexOf(arguments, "-s") + 1]);
                // The key does reach choco as an argument, while no logged message contains it.
                Assert.Equal("secret-api-key", arguments[Array.IndexOf(arguments, "-k") + 1]);
                Assert.DoesNotContain(parms.Messages, message => message.Contains("secret-api-key"));
            }
            finally
            {
                // Restoring a null previous value removes the variable again.
                Environment.SetEnvironmentVariable("ChocolateyInstall", previous);
            }
        }
    }
}
