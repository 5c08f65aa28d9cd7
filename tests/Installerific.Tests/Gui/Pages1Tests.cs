/*
 * Drives the project-tree pages without showing them. Each test builds a ProjectInfo in a fresh
 * temp directory, clears IsDirty and constructs a page on that project. It then checks that the
 * page's controls start from the project's values and that changing a control writes back and sets
 * IsDirty. Member walks a dotted property path by reflection so one theory can cover many pages
 * and nested info objects. Click invokes the protected OnClick, since the pages are never shown.
 * Only the splash test writes files, and it deletes the project directory afterwards.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Installerific.Logic.Entities;
using KellermanSoftware.Installerific;
using Xunit;
using static Installerific.Tests.Gui.GuiTestHelper;

namespace Installerific.Tests.Gui
{
    /// <summary>
    /// The pages of the project tree as the main window uses them: built on the open project,
    /// they show its values, and an edit in a control goes straight into the project.
    /// </summary>
    public class Pages1Tests
    {
        /// <summary>
        /// Each test gets its own project directory, named by a new Guid under the temp path;
        /// nothing is created on disk here, so only a test that writes files has anything to
        /// delete.
        /// </summary>
        private static ProjectInfo NewProject()
        {
            var info = new ProjectInfo { ProjectDirectory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()) };
            // Cleared after the initializer so that a True IsDirty later in a test can only come
            // from what the test or the page did.
            info.IsDirty = false;
            return info;
        }

        /// <summary>Raises Click as a mouse click would; PerformClick needs a shown page.</summary>
        private static void Click(Button button)
        {
            // The flags find the protected instance OnClick on Button; Invoke passes
            // EventArgs.Empty as its one argument, so the page's Click handler runs as it would
            // for a real click.
            typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(button, new object[] { EventArgs.Empty });
        }

        /// <summary>Reads or writes a member by its path below ProjectInfo, e.g. "WizardInfo.WizLicense".</summary>
        private static object Member(ProjectInfo info, string path, object value = null)
        {
            // Every name but the last is walked: for "WizardInfo.WizLicense" owner becomes
            // info.WizardInfo, and WizLicense is the property read or written; a name that is not
            // a public property makes GetProperty return null and the next call throw.
            object owner = info;
            string[] names = path.Split('.');
            for (int i = 0; i < names.Length - 1; i++)
                owner = owner.GetType().GetProperty(names[i]).GetValue(owner);
            PropertyInfo property = owner.GetType().GetProperty(names[names.Length - 1]);
            // A null value means read only, so this helper never writes null into a member.
            if (value != null)
                property.SetValue(owner, value);
            // Reads back after a write, so the caller sees what the setter actually stored.
            return property.GetValue(owner);
        }

        /// <summary>
        /// Each row gives a page type, the Name of one of its controls and the dotted path of the
        /// ProjectInfo property behind it; Activator passes the project to the page's constructor,
        /// and the combo box cboTheme is driven through Text like the text boxes.
        /// </summary>
        [Theory]
        [InlineData(typeof(frmWelcomePage), "txtUninstallSubtitle", "WizardInfo.WizWelcomeUninstallSubTitle")]
        [InlineData(typeof(frmLicensingPage), "txtLicense", "WizardInfo.WizLicense")]
        [InlineData(typeof(frmLicensingPage), "txtLicenseAccept", "WizardInfo.WizLicenseAccept")]
        [InlineData(typeof(frmDestinationPage), "txtInstallTitle", "WizardInfo.WizDestinationTitle")]
        [InlineData(typeof(frmFinishPage), "txtInstallSubTitle", "WizardInfo.WizFinishSubTitle")]
        [InlineData(typeof(frmTheme), "cboTheme", "Theme")]
        [InlineData(typeof(frmTheme), "txtWizardTitle", "WizardInfo.WizTitle")]
        [InlineData(typeof(frmDigitalSigning), "txtDigitalSigningPassword", "BuildOptions.DigitalSigningPassword")]
        [InlineData(typeof(frmMoreFlashDriveApps), "txtDownloadURL", "MoreFlashDriveAppsInfo.DownloadURL")]
        [InlineData(typeof(frmChocolateyAuthorInformation), "txtOwners", "ChocolateyInfo.Owners")]
        [InlineData(typeof(frmPortableAppInformation), "txtLanguage", "PortableInfo.Language")]
        [InlineData(typeof(frmWindowsApplicationInformation), "txtContact", "WindowsInfo.Contact")]
        [InlineData(typeof(frmWebPages), "txtProjectSourceURL", "WebPagesInfo.ProjectSourceURL")]
        public void Page_ShowsItsValueAndSavesAnEdit(Type pageType, string control, string member)
        {
            ProjectInfo info = NewProject();
            // The value is written before the page exists, so the page must read it while it is
            // being constructed; IsDirty is cleared again so only the page's own loading could set
            // it before the edit.
            Member(info, member, "value in the project");
            info.IsDirty = false;

            using (var page = (Form)Activator.CreateInstance(pageType, info))
            {
                Control box = Find<Control>(page, control);
                Assert.Equal("value in the project", box.Text);
                // Filling the controls from the project must not count as an edit.
                Assert.False(info.IsDirty);

                // Setting Text raises the control's change event even with no form shown; the
                // asserts that follow require the handler to have copied the text into the project
                // already.
                box.Text = "edited on the page";

                Assert.Equal("edited on the page", Member(info, member));
                Assert.True(info.IsDirty);
            }
        }

        [Fact]
        public void Licensing_RequireLicenseAcceptanceIsShownAndSaved()
        {
            ProjectInfo info = NewProject();
            info.LicenseInfo.RequireLicenseAcceptance = true;
            info.IsDirty = false;

            // frmLicensing, not frmLicensingPage from the theory, holds the acceptance check box;
            // unchecking it must both clear the flag and mark the project dirty.
            using (var page = new frmLicensing(info))
            {
                CheckBox box = Find<CheckBox>(page, "chkRequireLicenseAcceptance");
                Assert.True(box.Checked);

                box.Checked = false;

                Assert.False(info.LicenseInfo.RequireLicenseAcceptance);
                Assert.True(info.IsDirty);
            }
        }

        [Fact]
        public void BuildOptions_GenerateGivesTheProjectANewInstallGuid()
        {
            ProjectInfo info = NewProject();
            info.BuildOptions.InstallGuid = Guid.Empty;
            info.IsDirty = false;

            using (var page = new frmBuildOptions(info))
            {
                // The text box shows the Guid in its default ToString form, the same form the
                // later compare against InstallGuid.ToString() uses.
                Assert.Equal(Guid.Empty.ToString(), Find<Control>(page, "txtInstallGuid").Text);

                Click(Find<Button>(page, "btnGenerate"));

                // Only proves the Guid moved off Empty; the next line checks that the page
                // refreshed its text box from the project.
                Assert.NotEqual(Guid.Empty, info.BuildOptions.InstallGuid);
                Assert.Equal(info.BuildOptions.InstallGuid.ToString(), Find<Control>(page, "txtInstallGuid").Text);
                Assert.True(info.IsDirty);
            }
        }

        [Fact]
        public void Splash_ShowsTheImageFromTheMediaFolderAndClearsIt()
        {
            ProjectInfo info = NewProject();
            // The page loads SplashName from info.MediaDirectory, so that folder and a 4 by 3 PNG
            // are made there before the page is built.
            Directory.CreateDirectory(info.MediaDirectory);
            using (var bitmap = new System.Drawing.Bitmap(4, 3))
                bitmap.Save(Path.Combine(info.MediaDirectory, "splash.png"), System.Drawing.Imaging.ImageFormat.Png);
            info.PortableInfo.SplashName = "splash.png";
            info.IsDirty = false;

            using (var page = new frmSplash(info))
            {
                // A width of 4 ties the shown image to the file written above.
                Assert.Equal(4, Find<PictureBox>(page, "picSplash").Image.Width);

                Click(Find<Button>(page, "btnClear"));

                // Clearing stores an empty string, not null, and removes the picture from the box.
                Assert.Equal(string.Empty, info.PortableInfo.SplashName);
                Assert.Null(Find<PictureBox>(page, "picSplash").Image);
                Assert.True(info.IsDirty);
            }

            // Removes the whole project directory, media folder and image included, after the page
            // has been disposed.
            Directory.Delete(info.ProjectDirectory, true);
        }
    }
}
