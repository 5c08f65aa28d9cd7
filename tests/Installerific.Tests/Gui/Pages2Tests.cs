/*
 * Exercises pages that are shown as real forms, plus two logic paths, against a ProjectInfo held
 * in memory or in temp folders. The GUI tests call Show so that binding and PerformClick work, set
 * controls by name through Find, and read the result from the project once the form is disposed.
 * The Chocolatey test lets CreateChocolateyPackageLogic write a real nuspec and reads it back. The
 * detect-actions test plants an AppData folder and a registry value under the project's Author and
 * ProductName, then removes both in finally blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Installerific.Logic;
using Installerific.Logic.BuildTasks.Chocolatey;
using Installerific.Logic.Entities;
using Installerific.Tests.Logic;
using KellermanSoftware.Installerific;
using Microsoft.Win32;
using Xunit;
using static Installerific.Tests.Gui.GuiTestHelper;

namespace Installerific.Tests.Gui
{
    public class Pages2Tests
    {
        [Fact]
        public void FilesPageAddsAndRemovesAFolderButKeepsTheDefaultOnes()
        {
            var info = new ProjectInfo();
            info.SetDefaults();
            int defaults = info.TargetFolders.Count;
            // The first folder that allows children becomes the parent for Add Folder; SetDefaults
            // must supply at least one such folder or First throws.
            TargetFolder parent = info.TargetFolders.First(f => !f.NoAddAllowed);
            using (var form = new frmFiles(info))
            {
                form.Show();
                var tree = Find<TreeView>(form, "treeFolders");
                // Tree nodes are keyed by folder Id, so Find with searchAllChildren true locates
                // the parent's node at any depth, and Single asserts there is exactly one.
                tree.SelectedNode = tree.Nodes.Find(parent.Id.ToString(), true).Single();

                Find<Button>(form, "btnAddFolder").PerformClick();
                Find<TextBox>(form, "txtFolderName").Text = "Data";
                // The added folder is the only one not marked IsDefault, and typing into
                // txtFolderName has already renamed it in the project.
                TargetFolder added = info.TargetFolders.Single(f => !f.IsDefault);
                // Name, parent Id and dirty flag are compared as one array, so a failure shows all
                // three together.
                Assert.Equal(new object[] { "Data", parent.Id, true }, new object[] { added.Name, added.Parent, info.IsDirty });

                Find<Button>(form, "btnRemoveFolder").PerformClick();
                Assert.Equal(defaults, info.TargetFolders.Count);
                // After removal the selection falls back to the parent node, whose Tag is the very
                // same TargetFolder object.
                Assert.Same(parent, tree.SelectedNode.Tag);
                // This second click targets the default parent folder; the count staying at
                // defaults shows a default folder is not removed.
                Find<Button>(form, "btnRemoveFolder").PerformClick();
                Assert.Equal(defaults, info.TargetFolders.Count);
            }
        }

        [Fact]
        public void ShortcutGridEditLandsInTheListAndMarksTheProjectDirty()
        {
            var info = new ProjectInfo();
            info.WindowsInfo.WindowsShortcuts.Add(new Installerific.Logic.Entities.Shortcut { ShortcutType = "Desktop", Name = "Old" });
            info.IsDirty = false;
            using (var form = new frmWindowsShortcuts(info))
            {
                form.Show();
                // Writing the cell commits through the grid's binding; the asserts run after
                // disposal, so the edit must reach the list by then.
                Find<DataGridView>(form, "grdItems").Rows[0].Cells["NameColumn"].Value = "New";
            }

            Assert.Equal("New", info.WindowsInfo.WindowsShortcuts[0].Name);
            Assert.True(info.IsDirty);
        }

        [Fact]
        public void WindowsFtpEditsLandInWindowsFtpInfoAndShareTheHostsLogin()
        {
            var info = new ProjectInfo();
            // The portable FTP settings start with the same host the Windows page is given, and
            // the final assert expects the user name typed on the Windows page to show up in the
            // portable settings too.
            info.PortableInfo.FtpInfo.Host = "127.0.0.1";
            using (var form = new frmWindowsFtp(info))
            {
                form.Show();
                Find<TextBox>(form, "txtHost").Text = "127.0.0.1";
                Find<TextBox>(form, "txtUserName").Text = "bob";
                Find<TextBox>(form, "txtWindowsAppPath").Text = "/downloads/App.json";
                Find<CheckBox>(form, "chkEnableSSL").Checked = true;
                // The combo holds protocol names as strings; the page turns the selected name into
                // an SslProtocols value on FtpInfo.
                Find<ComboBox>(form, "cboSslProtocol").SelectedItem = "Tls12";
            }

            FTPInfo ftp = info.WindowsInfo.FtpInfo;
            Assert.Equal(new object[] { "127.0.0.1", "bob", "/downloads/App.json", true, System.Security.Authentication.SslProtocols.Tls12 },
                new object[] { ftp.Host, ftp.UserName, ftp.AppFtpPath, ftp.EnableSSL, ftp.SslProtocol });
            Assert.Equal("bob", info.PortableInfo.FtpInfo.UserName);
        }

        [Fact]
        public void PortableFtpKeepsTheSslProtocolPickedAfterATypedLetter()
        {
            var info = new ProjectInfo();
            using (var form = new frmPortableFtp(info))
            {
                form.Show();
                Find<CheckBox>(form, "chkEnableSSL").Checked = true;
                // Typing a letter first leaves the combo with text that matches no item; the
                // SelectedItem set afterwards must still be what gets stored.
                Find<ComboBox>(form, "cboSslProtocol").Text = "T";
                Find<ComboBox>(form, "cboSslProtocol").SelectedItem = "Tls12";
            }

            Assert.Equal(System.Security.Authentication.SslProtocols.Tls12, info.PortableInfo.FtpInfo.SslProtocol);
        }

        [Fact]
        public void ChocolateyDependencyReachesTheNuspec()
        {
            // Its own temp directory and Chocolatey mode, so the package folder from
            // Util.GetPackageDirectory lies inside a folder the test deletes.
            var info = new ProjectInfo { ProjectDirectory = RecordingBuildParms.NewTempDirectory(), InstallMode = InstallMode.Chocolatey };
            info.ChocolateyInfo.ChocolateyApplicationId = "widget";
            // The version is an interval range, and it must reach the nuspec attribute unchanged,
            // brackets and comma included.
            info.ChocolateyInfo.ChocolateyDependencies.Add(new ChocolateyDependency { Id = "dotnetfx", Version = "[4.8,5.0)" });
            try
            {
                // The step goes on to pack with choco, which may be missing here; the nuspec is written first.
                try { new CreateChocolateyPackageLogic().PerformTask(info, new RecordingBuildParms()); }
                catch (Exception) { }

                // The nuspec lands in a subfolder named by the application id, with the id as its
                // file name: widget\widget.nuspec.
                string nuspec = File.ReadAllText(Path.Combine(Util.GetPackageDirectory(info), "widget", "widget.nuspec"));
                Assert.Contains("<dependency id=\"dotnetfx\" version=\"[4.8,5.0)\" />", nuspec);
            }
            finally
            {
                Directory.Delete(info.ProjectDirectory, true);
            }
        }

        [Fact]
        public void DetectActionsListsTheAppDataFolderAndRegistryValues()
        {
            // A random suffix on Author keeps both the AppData folder and the registry key unique
            // to this run.
            var info = new ProjectInfo { Author = "Pages2Test" + Guid.NewGuid().ToString("N"), ProductName = "Widget" };
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), info.Author, info.ProductName);
            Directory.CreateDirectory(folder);
            try
            {
                // Creates Software\Author\Widget\Window under the current user with Width set to
                // 640; an int passed to SetValue is stored as a DWord.
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\" + info.Author + "\\Widget\\Window"))
                    key.SetValue("Width", 640);

                using (var form = new frmDetectActions(info))
                {
                    // Single requires exactly one file-system action and one registry action to be
                    // found.
                    FileSystemAction move = form.FileSystemActions.Single();
                    RegistryAction value = form.RegistryActions.Single();
                    // The folder is reported with the %ApplicationData% token in place of the real
                    // path, and it stops at the product folder.
                    Assert.Equal("%ApplicationData%\\" + info.Author + "\\Widget", move.Source);
                    // Mono's registry keeps key names in lower case.
                    Assert.Equal("HKEY_CURRENT_USER\\Software\\" + info.Author + "\\Widget\\Window\\Width", value.Location, ignoreCase: true);
                    // The registry value is reported with its kind and with its data as text.
                    Assert.Equal(new object[] { RegistryValueKind.DWord, "640" }, new object[] { value.ValueType, value.Value });
                }
            }
            finally
            {
                // GetDirectoryName of folder is the Author folder, so everything the test made
                // under AppData goes; DeleteSubKeyTree likewise removes the Author key and all
                // below it.
                Directory.Delete(Path.GetDirectoryName(folder), true);
                Registry.CurrentUser.DeleteSubKeyTree("Software\\" + info.Author);
            }
        }
    }
}
