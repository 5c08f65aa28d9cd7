/*
 * Drives the main window's build buttons, its command-line start and the FTP pages' Verify buttons
 * as a user would, reaching private fields and handlers through GuiTestHelper's Field and Invoke.
 * AnswerDialogs captures each dialog the code opens, records it and runs the given handler. For
 * the progress dialog, that handler waits for the build and keeps its log for the asserts made
 * after RunSta returns. The FTP tests start LocalFtpServer, a pyftpdlib process on a free loopback
 * port, and change its folders between Verify clicks to check each outcome.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Installerific.Logic;
using Installerific.Logic.Entities;
using Installerific.Tests.Logic;
using KellermanSoftware.Installerific;
using Xunit;
using static Installerific.Tests.Gui.GuiTestHelper;

namespace Installerific.Tests.Gui
{
    /// <summary>
    /// The build buttons and the command-line build as the main window runs them through the progress dialog, and
    /// the Verify buttons of the FTP pages against a real FTP server on this machine.
    /// </summary>
    [Collection("Gui")]
    public class BuildAndFtpTests
    {
        /// <summary>Waits for the build in the progress dialog to end and returns its log.</summary>
        private static string WaitForBuild(Form dialog)
        {
            // Polls until the dialog enables its close button, which marks the end of the build.
            // DoEvents lets the dialog keep processing messages while this loop holds the thread.
            while (!Field<Control>(dialog, "btnClose").Enabled)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }

            return Field<Control>(dialog, "txtLog").Text;
        }

        [Fact]
        public void BuildOfAProjectFailingValidationShowsTheMessagesAndOpensThePageToFix()
        {
            // Clearing ProductWebPage makes the otherwise complete project fail validation.
            ProjectInfo info = BuildTests.NewCompleteProject();
            info.WebPagesInfo.ProductWebPage = null;
            string log = null;
            using (new TrialFirstRun(daysAgo: 1))
                RunSta(() =>
                {
                    var seen = new List<string>();
                    // The handler takes the log only from the progress dialog and keeps its
                    // current value for any other dialog. It closes every dialog so that the click
                    // can return.
                    using (AnswerDialogs(seen, f => { log = f is frmProgressDialog ? WaitForBuild(f) : log; f.Close(); }))
                    using (var form = new frmMainKrypton())
                    {
                        form.Show();
                        // The project is placed straight into the private _info field, the same
                        // field the other tests read as the window's current project.
                        typeof(frmMainKrypton).GetField("_info", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, info);
                        Invoke(form, "btnBuildWindowsInstall_Click");

                        // After the failed build, the window shows the web pages page, where the
                        // missing value is entered.
                        Assert.IsType<frmWebPages>(Field<ISubForm>(form, "_lastForm"));
                    }
                });

            // The message appears exactly once in the log.
            Assert.Single(Regex.Matches(log, "Product web page is not set"));
            // The project read back from its file has InstallMode.Windows, the mode of the button
            // that was clicked.
            Assert.Equal(InstallMode.Windows, new ProjectLogic().LoadProject(Path.Combine(info.ProjectDirectory, info.FileName)).InstallMode);
        }

        [Theory]
        [InlineData(1, true)]
        [InlineData(31, false)]
        public void CommandLineBuildsTheProjectAsChocolateyOnlyWithinTheTrial(int trialStartedDaysAgo, bool builds)
        {
            // The project is saved first because the window is given only its path and loads it
            // from disk.
            ProjectInfo info = BuildTests.NewCompleteProject();
            new ProjectLogic().SaveProject(info);
            var seen = new List<string>();
            string log = null;
            using (new TrialFirstRun(trialStartedDaysAgo))
                RunSta(() =>
                {
                    using (AnswerDialogs(seen, f => { log = f is frmProgressDialog ? WaitForBuild(f) : log; f.Close(); }))
                    using (var form = new frmMainKrypton(InstallMode.Chocolatey, Path.Combine(info.ProjectDirectory, info.FileName)))
                    {
                        form.Show();
                        Application.DoEvents();
                        Assert.Equal(InstallMode.Chocolatey, Field<ProjectInfo>(form, "_info").InstallMode);
                    }
                });

            // A progress dialog shows that a build started: it appears on day 1 of the trial but
            // not on day 31, which is past it.
            Assert.Equal(builds, seen.Exists(s => s.StartsWith("frmProgressDialog")));
            if (builds)
            {
                // The Chocolatey validation runs and stops where WebUtil's hidden pattern is needed.
                Assert.StartsWith("Validating Chocolatey options...", log);
                Assert.Contains("Build failed: System.TypeInitializationException", log);
            }
        }

        [Fact]
        public void PortableFtpVerifyLooksForBothFoldersAndReportsAWrongPassword()
        {
            using (var server = new LocalFtpServer())
            using (var form = new frmPortableFtp(new ProjectInfo()))
            {
                form.Show();
                // At first only downloads exists, so Verify must fail on the update path's folder
                // and leave the app path without an error.
                Directory.CreateDirectory(Path.Combine(server.Root, "downloads"));
                server.FillLogin(form, "pass");
                Field<Control>(form, "txtPortableAppPath").Text = "/downloads/App.paf.zip";
                Field<Control>(form, "txtAutoUpdatePath").Text = "/updates/AppAutoUpdate.txt";
                Field<Control>(form, "txtDownloadURL").Text = "http://127.0.0.1/downloads/App.paf.zip";
                Field<Control>(form, "txtAutoUpdateURL").Text = "http://127.0.0.1/updates/AppAutoUpdate.txt";
                var errors = Field<ErrorProvider>(form, "epValidation");

                Invoke(form, "btnVerify_Click");
                // The missing folder is reported on the auto-update path field, and picOK stays
                // hidden while any check fails.
                Assert.Equal("The FTP directory does not exist: /updates", errors.GetError(Field<Control>(form, "txtAutoUpdatePath")));
                Assert.Equal("", errors.GetError(Field<Control>(form, "txtPortableAppPath")));
                Assert.False(Field<Control>(form, "picOK").Visible);

                Directory.CreateDirectory(Path.Combine(server.Root, "updates"));
                // With both folders present, the same inputs pass.
                Invoke(form, "btnVerify_Click");
                Assert.True(Field<Control>(form, "picOK").Visible);

                server.FillLogin(form, "wrong");
                Invoke(form, "btnVerify_Click");
                // 530 is the FTP reply for a failed login, and the error is placed on the Verify
                // button itself rather than on a path field.
                Assert.Contains("530", errors.GetError(Field<Control>(form, "btnVerify")));
                Assert.False(Field<Control>(form, "picOK").Visible);
            }
        }

        [Fact]
        public void WindowsFtpVerifyFindsTheFolderAndReportsAWrongPassword()
        {
            using (var server = new LocalFtpServer())
            using (var form = new frmWindowsFtp(new ProjectInfo()))
            {
                form.Show();
                Directory.CreateDirectory(Path.Combine(server.Root, "downloads"));
                server.FillLogin(form, "pass");
                // The folder of this path, /downloads, exists, so this Verify succeeds.
                Field<Control>(form, "txtWindowsAppPath").Text = "/downloads/App.json";

                Invoke(form, "btnVerify_Click");
                Assert.True(Field<Control>(form, "picOK").Visible);

                server.FillLogin(form, "wrong");
                Invoke(form, "btnVerify_Click");
                // A wrong password again ends with the server's 530 reply shown on the button.
                Assert.Contains("530", Field<ErrorProvider>(form, "epValidation").GetError(Field<Control>(form, "btnVerify")));
                Assert.False(Field<Control>(form, "picOK").Visible);
            }
        }

        /// <summary>Debian's pyftpdlib serving a temp folder on a free port of 127.0.0.1, user "user", password "pass".</summary>
        private sealed class LocalFtpServer : IDisposable
        {
            private readonly Process _process;
            private readonly int _port;

            public string Root { get; } = RecordingBuildParms.NewTempDirectory();

            public LocalFtpServer()
            {
                // Port 0 lets the system choose a free port. The listener is stopped straight away
                // so the server process can bind that port.
                var listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                _port = ((IPEndPoint)listener.LocalEndpoint).Port;
                listener.Stop();
                // The server runs with user and pass as its login and the temp Root as its folder,
                // and -w gives that user write access.
                _process = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                    $"-m pyftpdlib -i 127.0.0.1 -p {_port} -u user -P pass -d \"{Root}\" -w") { UseShellExecute = false, RedirectStandardError = true });
                // Standard error is redirected and read with an empty handler, so its output is
                // drained and never fills the pipe.
                _process.ErrorDataReceived += (s, e) => { };
                _process.BeginErrorReadLine();
                // Connects until the server accepts. Up to 100 failures with 100 ms pauses are
                // tolerated, about ten seconds in all. The 101st failure escapes the filter and
                // fails the test.
                for (int i = 0; ; i++)
                {
                    try
                    {
                        using (new TcpClient("127.0.0.1", _port))
                            return;
                    }
                    catch (SocketException) when (i < 100)
                    {
                        Thread.Sleep(100);
                    }
                }
            }

            public void FillLogin(Form page, string password)
            {
                // The port is passed inside the host text after a colon, since the server is not
                // on the default FTP port.
                Field<Control>(page, "txtHost").Text = "127.0.0.1:" + _port;
                Field<Control>(page, "txtUserName").Text = "user";
                Field<Control>(page, "txtPassword").Text = password;
            }

            public void Dispose()
            {
                // The process is killed and waited for before Root is deleted, so the server no
                // longer uses the folder when it goes.
                _process.Kill();
                _process.WaitForExit();
                Directory.Delete(Root, true);
            }
        }
    }
}
