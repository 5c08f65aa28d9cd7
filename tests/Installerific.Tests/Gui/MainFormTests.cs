/*
 * Opens the main window and its dialogs under a TrialFirstRun set a given number of days back.
 * This lets each test control whether the trial is running, has expired or has a file that cannot
 * be written. AnswerDialogs records every dialog shown, as its type name and title, and answers it
 * through the given handler. That lets the tests assert the exact sequence of dialogs and fill in
 * dialogs such as the new-project form. The last test uses ProjectLogic and ClearBuildCacheLogic
 * directly, without a window.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Installerific.Logic;
using Installerific.Logic.Entities;
using KellermanSoftware.Installerific;
using KellermanSoftware.Licensing;
using Xunit;
using static Installerific.Tests.Gui.GuiTestHelper;

namespace Installerific.Tests.Gui
{
    /// <summary>
    /// Sharing the Gui collection with BuildAndFtpTests keeps xUnit from running these window tests
    /// at the same time as those.
    /// </summary>
    [Collection("Gui")]
    public class MainFormTests
    {
        [Fact]
        public void StartsInTheTrialAfterTheNag()
        {
            using (new TrialFirstRun(daysAgo: 1))
                RunSta(() =>
                {
                    var seen = new List<string>();
                    using (AnswerDialogs(seen))
                    using (var form = new frmMainKrypton())
                    {
                        form.Show();
                        Application.DoEvents();

                        // Within the trial the nag is the only dialog, and the window stays shown
                        // after it.
                        Assert.Equal(new[] { "frmNag: Installerific" }, seen);
                        Assert.True(form.Visible);
                        Assert.StartsWith("Installerific Version 1.7", form.Text);
                        form.Close();
                    }
                });
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ExitsAfterTheNagWhenTheTrialIsOverOrItsFileCantBeWritten(bool trialFileIsAFolder)
        {
            // Day 31 is past the trial. With asFolder, the trial file's path is a folder and
            // cannot be written. Both cases must end the same way.
            using (new TrialFirstRun(daysAgo: 31, asFolder: trialFileIsAFolder))
                RunSta(() =>
                {
                    var seen = new List<string>();
                    string nagText = null;
                    using (AnswerDialogs(seen, f => { nagText = Field<Control>(f, "lblAdditionalInfo").Text; f.Close(); }))
                    using (var form = new frmMainKrypton())
                    {
                        form.Show();
                        Application.DoEvents();

                        Assert.Equal(new[] { "frmNag: Installerific" }, seen);
                        Assert.Contains("has expired", nagText);
                        // Show was called, yet after the nag the window is not visible.
                        Assert.False(form.Visible);
                    }
                });
        }

        [Fact]
        public void NewProjectIsSavedWhereOpenFindsIt()
        {
            // A random folder under the temp path, deleted at the end of the test.
            string location = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            using (new TrialFirstRun(daysAgo: 1))
                RunSta(() =>
                {
                    var seen = new List<string>();
                    using (AnswerDialogs(seen, f =>
                    {
                        // The new-project dialog is filled in and accepted through its OK handler;
                        // every other dialog is simply closed.
                        if (f is frmNewProjectKrypton)
                        {
                            Field<TextBox>(f, "txtProjectName").Text = "Round Trip";
                            Field<TextBox>(f, "txtLocation").Text = location;
                            Invoke(f, "btnOK_Click");
                        }
                        else
                            f.Close();
                    }))
                    using (var form = new frmMainKrypton())
                    {
                        form.Show();
                        Invoke(form, "btnNewProject_Click");
                        Field<ProjectInfo>(form, "_info").Author = "Ann";
                        Invoke(form, "btnSaveProject_Click");
                        form.Close();

                        // The second part of the open dialog's filter is its first file pattern,
                        // so the saved file must match what Open would list.
                        string pattern = Field<OpenFileDialog>(form, "dlgOpenFile").Filter.Split('|')[1];
                        // Exactly one project file is saved, in a subfolder named after the
                        // project.
                        string file = Directory.GetFiles(Path.Combine(location, "Round Trip"), pattern).Single();
                        ProjectInfo opened = new ProjectLogic().LoadProject(file);
                        Assert.Equal("Round Trip", opened.ProjectName);
                        Assert.Equal("Ann", opened.Author);
                        // The window title ends with the saved file's name.
                        Assert.EndsWith(Path.GetFileName(file), form.Text);
                    }
                });
            Directory.Delete(location, true);
        }

        [Fact]
        public void ClosingKeepsTheWindowOpenWhenTheSaveFails()
        {
            // A file where the project folder should be, so the save throws.
            string blocker = Path.GetTempFileName();
            using (new TrialFirstRun(daysAgo: 1))
                RunSta(() =>
                {
                    var seen = new List<string>();
                    using (AnswerDialogs(seen, f =>
                    {
                        // Answering Yes to the save prompt makes closing attempt the save into the
                        // blocked folder.
                        if (f.Text == "Save changes?")
                            f.DialogResult = DialogResult.Yes;
                        else
                            f.Close();
                    }))
                    using (var form = new frmMainKrypton())
                    {
                        form.Show();
                        ProjectInfo info = Field<ProjectInfo>(form, "_info");
                        info.ProjectName = "Unsaved";
                        info.ProjectDirectory = blocker;
                        form.Close();

                        // The nag, the save prompt and the save's error.
                        Assert.Equal(3, seen.Count);
                        // The failed save cancels the close, so the window is still visible.
                        Assert.True(form.Visible);
                        // Clearing IsDirty lets the second Close go through without a prompt.
                        info.IsDirty = false;
                        form.Close();
                    }
                });
            File.Delete(blocker);
        }

        [Fact]
        public void RegistrationRefusesTheKeyWithTheLicenceMessage()
        {
            using (new TrialFirstRun(daysAgo: 1))
                RunSta(() =>
                {
                    var seen = new List<string>();
                    // A licensing library with a 30-day trial, against which the made-up key below
                    // is checked.
                    var lib = new LicensingLibrary("INSTALL-V1", "Installerific", "https://localhost/", string.Empty, string.Empty) { TrialDays = 30 };
                    using (AnswerDialogs(seen))
                    using (var form = new frmRegistration(lib))
                    {
                        Field<TextBox>(form, "txtUserName").Text = "Ann";
                        Field<TextBox>(form, "txtLicenseKey").Text = "ABCD-1234-EFGH";
                        Invoke(form, "btnRegister_Click");

                        // The refused key leads to a single message whose entry ends with
                        // Registration Information. The dialog does not close with OK, and the
                        // reason is kept in AdditionalInfo.
                        Assert.Single(seen, s => s.EndsWith("Registration Information"));
                        Assert.NotEqual(DialogResult.OK, form.DialogResult);
                        Assert.False(lib.LicensedUser);
                        Assert.Contains("is not valid", lib.AdditionalInfo);
                    }
                });
        }

        [Fact]
        public void ClearAllInstallsRemovesBuildFoldersAndKeepsProjectAndMedia()
        {
            string directory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            var info = new ProjectInfo();
            info.SetDefaults();
            info.ProjectName = "Demo";
            // The project folder sits inside directory, which is the folder handed to Clear.
            info.ProjectDirectory = Path.Combine(directory, "Demo");
            new ProjectLogic().SaveProject(info);
            Directory.CreateDirectory(info.MediaDirectory);
            File.WriteAllText(Path.Combine(info.MediaDirectory, "appicon.ico"), "icon");
            var buildFolders = new List<string>();
            // Both folders are requested while InstallMode is set to each mode in turn, so every
            // mode's own build and install paths are covered.
            foreach (InstallMode mode in new[] { InstallMode.Portable, InstallMode.Chocolatey, InstallMode.Windows })
            {
                info.InstallMode = mode;
                buildFolders.Add(Directory.CreateDirectory(Util.GetBuildInstallDirectory(info)).FullName);
                buildFolders.Add(Directory.CreateDirectory(Util.GetInstallDirectory(info)).FullName);
            }

            new ClearBuildCacheLogic().Clear(directory);

            // No build or install folder may still exist, while the project file and the media
            // icon must remain.
            Assert.DoesNotContain(buildFolders, Directory.Exists);
            Assert.True(File.Exists(Path.Combine(info.ProjectDirectory, info.FileName)));
            Assert.True(File.Exists(Path.Combine(info.MediaDirectory, "appicon.ico")));
            Directory.Delete(directory, true);
        }
    }
}
