/*
 * Hosts the main editor window: a ribbon of project, build and help commands sits above a split
 * view, and the tree on the left decides which settings sub-form fills the right panel. Every
 * sub-form is constructed with the one shared ProjectInfo in _info. Each place that replaces _info
 * (New, Open and the Chocolatey constructor) then calls ShowSubForm with forceShow, so the visible
 * page is rebuilt on the new object. The Save and build buttons and the split view stay hidden or
 * disabled until a project exists. Load checks the license first, and a build requested by the
 * constructor starts only after that check passes.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using KellermanSoftware.Common;
using KellermanSoftware.Common.Gui;
using KellermanSoftware.Installerific.Configuration;
using KellermanSoftware.Installerific.Properties;
using Installerific.Logic.Entities;
using KellermanSoftware.Licensing;
using Installerific.Logic;

namespace KellermanSoftware.Installerific
{
    public partial class frmMainKrypton : KryptonForm
    {
        /// <summary>
        /// The sub-form now shown in Panel2. ShowSubForm returns it unchanged when no rebuild is
        /// needed, so callers still get a form back.
        /// </summary>
        ISubForm _lastForm = null;
        /// <summary>
        /// Name of the tree node whose page was last built. ShowSubForm compares against it to skip
        /// rebuilding when the same node is selected again.
        /// </summary>
        string _lastSelectedNode;
        /// <summary>
        /// Starts as an empty ProjectInfo rather than null, so AskSave can read IsDirty when the
        /// window closes before any project was opened.
        /// </summary>
        ProjectInfo _info = new ProjectInfo();
        readonly ProjectLogic _projectLogic = new ProjectLogic();
        private string _version;
        private string _productCode;
        private string _productName;
        private string _webSite;
        /// <summary>
        /// Starts true, and Load clears it once the license check reports a licensed user.
        /// </summary>
        bool _trialMode = true;
        private string _formCaption;
        private string _companyName;
        private int _trialDays;
        /// <summary>
        /// Set only by the Chocolatey constructor. Load reads it to start the build after
        /// licensing.
        /// </summary>
        private bool _buildOnLoad;

        /// <summary>
        /// Normal start with no project loaded, so the tree stays hidden until New or Open is used.
        /// </summary>
        public frmMainKrypton()
        {
            InitializeComponent();
            InitializeVariables();
        }

        /// <summary>
        /// Only InstallMode.Chocolatey uses projectFile. Any other mode behaves like the
        /// parameterless constructor.
        /// </summary>
        public frmMainKrypton(InstallMode mode, string projectFile)
        {
            InitializeComponent();
            InitializeVariables();

            // In Chocolatey mode the project is loaded and shown straight away, without the user
            // opening it, and built in Load once the license check has passed.
            if (InstallMode.Chocolatey == mode)
            {
                //load the file
                _info = _projectLogic.LoadProject(projectFile);
                // Replaces whatever mode was stored in the file, so _info carries the mode passed
                // in.
                _info.InstallMode = mode;

                SetDefaultApiUrl(_info);

                //Show all the controls
                splitMain.Visible = true;

                //automate build
                treeMain.ExpandAll();
                // Selects the product node and fills Panel2 before the window is first shown.
                this.ShowSubForm("nodeProductInformation", true);
                this.EnableControls(true);

                // The build itself waits for Load, which starts it only if the license check does
                // not exit the application.
                _buildOnLoad = true;
            }
        }

        private void InitializeVariables()
        {
            _version = Assembly.GetExecutingAssembly().GetName().Version.Major.ToString();
            _productCode = "INSTALL-V" + _version;
            _productName = "Installerific";
            _webSite = "https://kellermansoftware.com/products/installerific";
            _formCaption = _productName + " " + _version + "." + Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString();
            _companyName = "Kellerman Software";
            _trialDays = 30;
            GuiException.ProgramName = "Installerific";
        }
        

        private void btnNewProject_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancel means the user wants to stay or the save failed. Yes (saved) and No
                // (discard) both go on.
                if (this.AskSave() == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }

                //set default info
                ProjectInfo info = new ProjectInfo();
                info.SetDefaults();
                SetDefaultApiUrl(info);

                frmNewProjectKrypton frm = new frmNewProjectKrypton(info);
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    // Adopted only after OK. The new project is saved straight away, which
                    // presumably gives it the FileName used for the caption below.
                    _info = info;

                    //save the project
                    _projectLogic.SaveProject(_info);

                    //Show all the controls
                    splitMain.Visible = true;

                    treeMain.ExpandAll();
                    // forceShow builds a fresh product page on the new _info, and FillFormFromInfo
                    // is then called on the returned page.
                    this.ShowSubForm("nodeProductInformation", true).FillFormFromInfo(_info);

                    this.EnableControls(true);
                    this.SetFormCaption(_info.FileName);
                }
            }
            catch (Exception ex)
            {
                GuiException.HandleException(ex);
            }
        }



        /// <summary>
        /// Save and the three build buttons start disabled in the designer. Every call in this file
        /// passes true, once a project has been loaded.
        /// </summary>
        private void EnableControls(bool enable)
        {
            btnSaveProject.Enabled = enable;
            btnBuildPortable.Enabled = enable;
            btnBuildChocolatey.Enabled = enable;
            btnBuildWindowsInstall.Enabled = enable;
        }

        /// <summary>
        /// Runs both for user clicks and for the SelectedNode assignment inside ShowSubForm. In the
        /// second case the name already equals _lastSelectedNode, so nothing is rebuilt.
        /// </summary>
        private void treeMain_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                //show the selected form
                this.ShowSubForm(treeMain.SelectedNode.Name, false);

            }
            catch (Exception ex)
            {
                GuiException.HandleException(ex);
            }
        }


        /// <summary>
        /// Shows a submenu form on the selected node.
        /// </summary>
        /// <param name="nodeName">The node.</param>
        /// <param name="forceShow">Force the show of the form, even if already selected.</param>
        /// <returns></returns>
        private ISubForm ShowSubForm(string nodeName, bool forceShow)
        {
            // Defaults to the page already shown, which is returned when none of the rebuild
            // conditions hold.
            ISubForm subForm = _lastForm;
            // A rebuild happens when it is forced, when nothing is selected, or when a different
            // node is asked for. Clicking Files twice rebuilds only the first time, because the
            // second time the name matches and a node is selected.
            if (forceShow || treeMain.SelectedNode == null || _lastSelectedNode != nodeName)
            {

                //Remove the current controls.
                splitMain.Panel2.Controls.Clear();

                // Stored before SelectedNode is set below. Setting it raises AfterSelect, which
                // re-enters this method with the same name; because the name is already stored,
                // that nested call skips the rebuild instead of adding a second page.
                _lastSelectedNode = nodeName;

                //This helped the selection not be gray after opening a Portable
                //https://stackoverflow.com/questions/10025427/dynamically-selecting-a-tree-node-in-c-sharp
                TreeNode[] nodes = treeMain.Nodes.Find(nodeName, searchAllChildren: true);
                // When no node has this name, nothing is selected, but the page is still built if
                // a branch below matches.
                if (nodes.Length > 0)
                {
                    treeMain.SelectedNode = nodes[0];
                    treeMain.Focus();
                }

                // Each branch builds a new page on the shared _info. A name with no branch, such
                // as the folder nodes Node0 or Node23, leaves Panel2 empty and subForm still
                // pointing at the previous page.
                if (nodeName == "nodeProductInformation")
                {
                    frmProductInformationKrypton frm = new frmProductInformationKrypton(_info);
                    subForm = frm;
                    SetupForm(frm);
                }
                else if (nodeName == "nodeLicensing")
                {
                    frmLicensing frm = new frmLicensing(_info);
                    subForm = frm;
                    SetupForm(frm);
                }
                else if (nodeName == "nodeWelcomePage")
                {
                    frmWelcomePage frm = new frmWelcomePage(_info);
                    subForm = frm;
                    SetupForm(frm);
                }
                else if (nodeName == "nodeLicensingPage")
                {
                    frmLicensingPage frm = new frmLicensingPage(_info);
                    subForm = frm;
                    SetupForm(frm);
                }
                else if (nodeName == "nodeDestinationPage")
                {
                    frmDestinationPage frm = new frmDestinationPage(_info);
                    subForm = frm;
                    SetupForm(frm);
                }
                else if (nodeName == "nodeProgressPage")
                {
                    frmProgressPage frm = new frmProgressPage(_info);
                    subForm = frm;
                    SetupForm(frm);
                }
                else if (nodeName == "nodeFinishPage")
                {
                    frmFinishPage frm = new frmFinishPage(_info);
                    subForm = frm;
                    SetupForm(frm);
                }
                else if (nodeName == "nodeTheme")
                {
                    frmTheme frm = new frmTheme(_info);
                    subForm = frm;
                    SetupForm(frm);
                }
                else if (nodeName == "nodeSplash")
                {
                    frmSplash frm = new frmSplash(_info);
                    subForm = frm;
                    SetupForm(frm);
                }
                else if (nodeName == "nodeIcons")
                {
                    frmIcons frm = new frmIcons(_info);
                    subForm = frm;
                    SetupForm(frm);
                }
                else if (nodeName == "nodeActions")
                {
                    frmActions frm = new frmActions(_info);
                    subForm = frm;
                    SetupForm(frm);
                }
                else if (nodeName == "nodeAutoUpdate")
                {
                    frmAutoUpdate frm = new frmAutoUpdate(_info);
                    subForm = frm;
                    SetupForm(frm);
                }
                else if (nodeName == "nodeFTP")
                {
                    // Portable and Windows both show a node with the text "FTP". The node Name
                    // (nodeFTP or nodeWindowsFTP), not its text, picks frmPortableFtp or
                    // frmWindowsFtp.
                    frmPortableFtp frm = new frmPortableFtp(_info);
                    subForm = frm;
                    SetupForm(frm);
                }
                else if (nodeName == "nodeBuildOptions")
                {
                    frmBuildOptions frm = new frmBuildOptions(_info);
                    subForm = frm;
                    SetupForm(frm);
                }
                else if (nodeName == "nodeFiles")
                {
                    frmFiles frm = new frmFiles(_info);
                    subForm = frm;
                    SetupForm(frm);
                }
                else if (nodeName == "nodeWebPages")
                {
                    frmWebPages frm = new frmWebPages(_info);
                    subForm = frm;
                    SetupForm(frm);
                }
                else if (nodeName == "nodeDigitalSignature")
                {
                    frmDigitalSigning frm = new frmDigitalSigning(_info);
                    subForm = frm;
                    SetupForm(frm);
                }
                else if (nodeName == "nodeMoreFlashDriveApps")
                {
                    frmMoreFlashDriveApps frm = new frmMoreFlashDriveApps(_info);
                    subForm = frm;
                    SetupForm(frm);
                }
                else if (nodeName == "nodeChocolateyApplicationInformation")
                {
                    frmChocolateyApplicationInformation frm = new frmChocolateyApplicationInformation(_info);
                    subForm = frm;
                    SetupForm(frm);
                }
                else if (nodeName == "nodeChocolateyAuthorInformation")
                {
                    frmChocolateyAuthorInformation frm = new frmChocolateyAuthorInformation(_info);
                    subForm = frm;
                    SetupForm(frm);
                }
                else if (nodeName == "nodePortableAppInformation")
                {
                    frmPortableAppInformation frm = new frmPortableAppInformation(_info);
                    subForm = frm;
                    SetupForm(frm);
                }
                else if (nodeName == "nodeWindowsApplicationInformation")
                {
                    frmWindowsApplicationInformation frm = new frmWindowsApplicationInformation(_info);
                    subForm = frm;
                    SetupForm(frm);
                }
                else if (nodeName == "nodeChocolateyShortcuts")
                {
                    frmChocolateyShortcuts frm = new frmChocolateyShortcuts(_info);
                    subForm = frm;
                    SetupForm(frm);
                }
                else if (nodeName == "nodeChocolateyDependencies")
                {
                    frmChocolateyDependencies frm = new frmChocolateyDependencies(_info);
                    subForm = frm;
                    SetupForm(frm);
                }
                else if (nodeName == "nodeChocolateyExternalInstaller")
                {
                    frmChocolateyExternalInstaller frm = new frmChocolateyExternalInstaller(_info);
                    subForm = frm;
                    SetupForm(frm);
                }
                else if (nodeName == "nodeWindowsShortcuts")
                {
                    frmWindowsShortcuts frm = new frmWindowsShortcuts(_info);
                    subForm = frm;
                    SetupForm(frm);
                }
                else if (nodeName == "nodeWindowsFTP")
                {
                    frmWindowsFtp frm = new frmWindowsFtp(_info);
                    subForm = frm;
                    SetupForm(frm);
                }

            }

            // Stored even when nothing was rebuilt, so _lastForm and the return value always
            // agree.
            _lastForm = subForm;
            return subForm;
        }



        private void SetupForm(KryptonForm objForm)
        {
            objForm.TopLevel = false;     //Treat as control so border and title are removed
            // TopLevel must already be false here, because WinForms refuses to add a top-level
            // form to another control's Controls collection.
            splitMain.Panel2.Controls.Add(objForm);
            objForm.FormBorderStyle = FormBorderStyle.None;
            // Fill sizes the page to Panel2 and keeps it sized when the splitter moves.
            objForm.Dock = DockStyle.Fill;
            objForm.Show();
        }

        private void btnSaveProject_Click(object sender, EventArgs e)
        {
            //save the project
            _projectLogic.SaveProject(_info);
            // Cleared after saving, so AskSave does not prompt again on New, Open or close.
            _info.IsDirty = false;
            this.SetFormCaption(_info.FileName);
        }

        private void btnOpenProject_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.AskSave() == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }

                //open file dialog
                ConfigLogic config = new ConfigLogic();
                var settings = config.GetSettings();
                // An empty LastDirectory leaves the dialog on its default start folder.
                if (!String.IsNullOrEmpty(settings.LastDirectory))
                {
                    this.dlgOpenFile.InitialDirectory = settings.LastDirectory;
                }

                if (dlgOpenFile.ShowDialog(this) == DialogResult.OK)
                {
                    //Save last directory to see faster
                    settings.LastDirectory = FileUtil.GetParentDirectory(FileUtil.ExtractPath(this.dlgOpenFile.FileName));
                    // Written before the project is loaded, so the folder is remembered even if
                    // LoadProject throws. btnClear_Click later acts on this same LastDirectory.
                    config.SaveSettings();

                    //load the file
                    _info = _projectLogic.LoadProject(dlgOpenFile.FileName);
                    // The URL from configuration replaces the one stored in the project file on
                    // every open.
                    SetDefaultApiUrl(_info);

                    //Show all the controls
                    splitMain.Visible = true;

                    treeMain.ExpandAll();
                    // Forced because _info was replaced. Other pages get rebuilt when their nodes
                    // are selected, since their names differ from the product node.
                    this.ShowSubForm("nodeProductInformation", true);

                    this.EnableControls(true);
                    // Takes the path from the dialog rather than from _info.FileName.
                    this.SetFormCaption(this.dlgOpenFile.FileName);
                }
            }
            catch (Exception ex)
            {
                GuiException.HandleException(ex);
            }
        }

        private void SetFormCaption(string filePath)
        {
            if (String.IsNullOrEmpty(filePath))
            {
                Text = "Installerific Version " + Assembly.GetExecutingAssembly().GetName().Version?.ToString();
            }
            else
            {
                Text = "Installerific Version "
                       + Assembly.GetExecutingAssembly().GetName().Version?.ToString() + " - " + FileUtil.ExtractFileName(filePath);
            }
        }

        /// <summary>
        /// Returns Yes after saving, No when there is nothing to save, and Cancel when the user
        /// wants to stay or when saving failed. Callers stop only on Cancel.
        /// </summary>
        private DialogResult AskSave()
        {
            try
            {
                if (_info.IsDirty)
                {
                    DialogResult result = KryptonMessageBox.Show(this, "Save changes to the current project?",
                        "Save changes?", MessageBoxButtons.YesNoCancel);

                    if (DialogResult.Yes == result)
                    {
                        _projectLogic.SaveProject(_info);
                    }

                    // No is returned as it is, so callers go on and the unsaved changes are
                    // dropped.
                    return result;
                }
                else
                {
                    return DialogResult.No;
                }
            }
            catch (Exception ex)
            {
                GuiException.HandleException(ex);
            }

            // Reached only when the prompt or the save threw. The error has been reported, and the
            // caller stops as on Cancel, so the project and its changes stay open.
            return DialogResult.Cancel;
            
        }

        private void frmMainKrypton_FormClosing(object sender, FormClosingEventArgs e)
        {
            // On Yes or No the window closes. Cancel, or a failed save, keeps it open.
            if (AskSave() == DialogResult.Cancel)
            {
                e.Cancel = true;
            }

        }

        private void btnBuildPortable_Click(object sender, EventArgs e)
        {
            // Set before saving, so the saved project records which target was built.
            _info.InstallMode = InstallMode.Portable;
            _projectLogic.SaveProject(_info);

           // The dialog is modal, so the lines below run only after it closes.
           var frm = new frmProgressDialog(_info) {ShouldUpdateFileVersion = true};
            frm.ShowDialog(this);

            // A non-empty node name from GetGoToNode opens that node's page. It is forced, so the
            // page is rebuilt even when that node is already selected.
            if (!String.IsNullOrEmpty(_info.GetGoToNode()))
            {
                ShowSubForm(_info.GetGoToNode(), true);
            }
           
        }

        private void btnBuildChocolatey_Click(object sender, EventArgs e)
        {
            _info.InstallMode = InstallMode.Chocolatey;
            _projectLogic.SaveProject(_info);

            ElevatePermissionLogic elevate = new ElevatePermissionLogic();
            ChocolateyInstallLogic chocoLogic = new ChocolateyInstallLogic();
            // When Chocolatey is missing, this click only offers an elevated install with
            // "-installchocolatey". No build happens, and the user has to click Build again.
            if (!chocoLogic.IsChocolateyInstalled())
            {
                if (KryptonMessageBox.Show(this, "Chocolatey is not installed and it is required to create Chocolatey packages. Okay to install?", "Missing Chocolatey",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    elevate.ElevateToAdminPermissions("-installchocolatey");
                }
            }
            else
            {
                elevate.IsRunAsAdmin();
                // Same progress dialog and follow-up node handling as the portable build.
                var frm = new frmProgressDialog(_info) {ShouldUpdateFileVersion = true};
                frm.ShowDialog(this);

                if (!String.IsNullOrEmpty(_info.GetGoToNode()))
                {
                    ShowSubForm(_info.GetGoToNode(), true);
                }
               
            }
        }

        private void btnBuildWindowsInstall_Click(object sender, EventArgs e)
        {
            // Same sequence as the portable build, with the Windows mode recorded before saving.
            _info.InstallMode = InstallMode.Windows;
            _projectLogic.SaveProject(_info);

            var frm = new frmProgressDialog(_info) { ShouldUpdateFileVersion = true };
            frm.ShowDialog(this);

            if (!String.IsNullOrEmpty(_info.GetGoToNode()))
            {
                ShowSubForm(_info.GetGoToNode(), true);
            }
        }

        private static void SetDefaultApiUrl(ProjectInfo info)
        {
            // Called after New, Open and the Chocolatey constructor, so any ApiURL stored in a
            // project file is always replaced by the configured release value.
            info.MoreFlashDriveAppsInfo.ApiURL = Config.Get(ConfigSetting.WebServiceBaseUrlRelease);
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {

            // Uses the product code, name and site from InitializeVariables, with empty strings
            // for the last two arguments, as every license check in this form does.
            LicensingLibrary lib = new LicensingLibrary(_productCode, _productName, _webSite, string.Empty, string.Empty);
            lib.TrialDays = _trialDays;
            // The license is checked before AdditionalInfo is read for the About box.
            lib.CheckLicense();
            frmAbout frm = new frmAbout(_productName, _formCaption, _companyName, _webSite, "sales@altavik.com", "support@altavik.com", lib.AdditionalInfo);
            frm.ShowDialog(this);
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            LicensingLibrary lib = new LicensingLibrary(_productCode, _productName, _webSite, string.Empty, string.Empty);
            lib.TrialDays = _trialDays;
            // The registration form gets an instance on which CheckLicense has not been called.
            frmRegistration frm = new frmRegistration(lib);
            frm.ShowDialog(this);
        }

        private void frmMainKrypton_Load(object sender, EventArgs e)
        {
            try
            {
                LicensingLibrary lib = new LicensingLibrary(_productCode,
                _productName, _webSite, string.Empty, string.Empty);

                lib.TrialDays = _trialDays;
                lib.CheckLicense();
                // A licensed user skips the nag screen.
                if (lib.LicensedUser == false)
                {
                    frmNag nag = new frmNag(lib, $"{_webSite}");
                    nag.ShowDialog(this);

                    // Checked again after the nag screen closes. False exits and returns, so the
                    // build on load never starts. True with LicensedUser still false keeps running
                    // in trial, and _trialMode stays true.
                    if (lib.CheckLicense() == false)
                    {
                        Application.Exit();
                        return;
                    }

                    if (lib.LicensedUser == true)
                    {
                        _trialMode = false;
                    }
                }
                else
                {
                    _trialMode = false;
                }
                // The title has no file name here, even when the Chocolatey constructor has
                // already loaded one.
                SetFormCaption(String.Empty);

                // True only when the Chocolatey constructor loaded a project. The build runs once,
                // inside this Load handler.
                if (_buildOnLoad)
                {
                    var frm = new frmProgressDialog(_info) {ShouldUpdateFileVersion = true};
                    frm.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                GuiException.HandleException(ex);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            //This clears the Build Directory
            ConfigSettings settings = new ConfigLogic().GetSettings();

            // LastDirectory is filled when a project is opened, so it stays empty until a project
            // has been opened at least once.
            if (String.IsNullOrEmpty(settings.LastDirectory))
            {
                KryptonMessageBox.Show(this, "No cache to clear", "No cache", MessageBoxButtons.OK);
                return;
            }

            string msg = $"This action will clear all Build Caches and Installations. The projects and media files will remain. Acting on directory: {settings.LastDirectory}";

            if (KryptonMessageBox.Show(this, msg, "Clear Cache",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                try
                {
                    // The hourglass is turned off in both the success and the failure path, so a
                    // failed clear does not leave the busy cursor on.
                    GuiUtility.Hourglass(true);
                    ClearBuildCacheLogic clean = new ClearBuildCacheLogic();
                    clean.Clear(settings.LastDirectory);

                    GuiUtility.Hourglass(false);

                    KryptonMessageBox.Show(this, "Cleared", "Cleared", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    GuiUtility.Hourglass(false);
                    KryptonMessageBox.Show(this,
                        "The directory could not be cleared. Restart, get out of the directory and try again. " + ex.Message,
                        "Could not clear", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the help file found in the directory returned by
                // FileUtil.GetCurrentDirectory. A missing file or a failed launch is reported
                // through GuiException.
                System.Diagnostics.Process.Start(System.IO.Path.Combine(FileUtil.GetCurrentDirectory(), "Installerific-Help.chm"));
            }
            catch (Exception ex)
            {
                GuiException.HandleException(ex);
            }
        }
    }
}
