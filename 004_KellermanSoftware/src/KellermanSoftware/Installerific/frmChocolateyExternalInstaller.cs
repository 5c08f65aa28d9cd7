/*
 * Edits the Chocolatey external-installer settings held in a ProjectInfo's ChocolateyInfo. The
 * constructor copies those settings into the controls, and every later text or checkbox change
 * writes all six values back into the same ProjectInfo held in _info. The _isLoading flag stops
 * that write-back while the controls are being filled. Required text boxes get an error marker
 * when they are left empty. The Verify button checks the installer URLs and shows a check mark
 * only when every check passes.
 */
using ComponentFactory.Krypton.Toolkit;
using Installerific.Logic;
using Installerific.Logic.Entities;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace KellermanSoftware.Installerific
{
    public partial class frmChocolateyExternalInstaller : KryptonForm, ISubForm
    {
        private ProjectInfo _info;
        private bool _isLoading;

        public frmChocolateyExternalInstaller(ProjectInfo info)
        {
            // Filling the controls raises TextChanged and CheckedChanged, so the flag must be set
            // first; otherwise those handlers would copy half-filled control values back into
            // info.
            IsLoading = true;
            _info = info;
            InitializeComponent();
            FillFormFromInfo(_info);
            IsLoading = false;
        }

        public bool IsLoading
        {
            get { return _isLoading; }
            set { _isLoading = value; }
        }

        public void FillFormFromInfo(ProjectInfo info)
        {
            chkUseExternalInstaller.Checked = info.ChocolateyInfo.UseExternalInstaller;
            txtSilentInstallArguments.Text = info.ChocolateyInfo.SilentArguments;
            txtSilentUninstallArguments.Text = info.ChocolateyInfo.SilentUninstallArguments;
            txtInstallerUrl.Text = info.ChocolateyInfo.Url;
            txtInstallerUrl64Bit.Text = info.ChocolateyInfo.Url64;
            txtSoftwareName.Text = info.ChocolateyInfo.SoftwareName;

            // Called directly because CheckedChanged fires only when the value changes: a stored
            // false leaves the box unchanged, so its handler would never set the enabled state.
            EnableControls(chkUseExternalInstaller.Checked);
        }

        private void EnableControls(bool enable)
        {
            txtSilentInstallArguments.Enabled = enable;
            txtSilentUninstallArguments.Enabled = enable;
            txtInstallerUrl.Enabled = enable;
            txtInstallerUrl64Bit.Enabled = enable;
            txtSoftwareName.Enabled = enable;
        }

        public void FillInfoFromForm(ProjectInfo info)
        {
            info.ChocolateyInfo.UseExternalInstaller = chkUseExternalInstaller.Checked;
            info.ChocolateyInfo.SilentArguments = txtSilentInstallArguments.Text;
            info.ChocolateyInfo.SilentUninstallArguments = txtSilentUninstallArguments.Text;
            info.ChocolateyInfo.Url = txtInstallerUrl.Text;
            info.ChocolateyInfo.Url64 = txtInstallerUrl64Bit.Text;
            info.ChocolateyInfo.SoftwareName = txtSoftwareName.Text;
        }

        public void FillInfo_Change(object sender, EventArgs e)
        {
            // Skips write-back during construction, when the controls do not yet hold all of the
            // stored values.
            if (_isLoading)
                return;

            FillInfoFromForm(_info);
        }

        private void RequiredField_Validating(object sender, CancelEventArgs e)
        {
            // Uses an exact type match, so a subclass of either control type matches neither
            // branch and its error marker is left unchanged.
            if (sender.GetType() == typeof (KryptonComboBox))
            {
                var box = (KryptonComboBox) sender;

                if (string.IsNullOrEmpty(box.Text))
                {
                    epValidation.SetError(box, "This field is required");
                }
                else
                {
                    // An empty message clears any marker set earlier.
                    epValidation.SetError(box, string.Empty);
                }
            }
            else if (sender.GetType() == typeof (KryptonTextBox))
            {
                var box = (KryptonTextBox) sender;

                if (string.IsNullOrEmpty(box.Text))
                {
                    epValidation.SetError(box, "This field is required");
                }
                else
                {
                    epValidation.SetError(box, string.Empty);
                }
            }
        }

        private void btnVerify_Click(object sender, EventArgs e)
        {
            bool verified = true;

            // If the form's Validate call fails, the check mark is hidden and no URL checks run.
            if (!Validate())
            {
                picOK.Visible = false;
                return;
            }

            // A case-sensitive suffix test, so "setup.EXE" is rejected.
            if (!txtInstallerUrl.Text.EndsWith(".exe"))
            {
                epValidation.SetError(txtInstallerUrl, "URL must end with .exe");
                verified = false;
            }

            // The 64-bit URL is optional: it is checked only when it is not empty.
            if (!string.IsNullOrEmpty(txtInstallerUrl64Bit.Text))
            {
                if (!txtInstallerUrl64Bit.Text.EndsWith(".exe"))
                {
                    epValidation.SetError(txtInstallerUrl64Bit, "URL must end with .exe");
                    verified = false;
                }
            }

            // The WebUtil.WebPageExists checks run only when both suffix tests passed.
            if (verified)
            {
                if (!WebUtil.WebPageExists(txtInstallerUrl.Text))
                {
                    epValidation.SetError(txtInstallerUrl, "URL does not exist");
                    verified = false;
                }

                if (!string.IsNullOrEmpty(txtInstallerUrl64Bit.Text))
                {
                    if (!WebUtil.WebPageExists(txtInstallerUrl64Bit.Text))
                    {
                        epValidation.SetError(txtInstallerUrl64Bit, "URL does not exist");
                        verified = false;
                    }
                }
            }

            picOK.Visible = verified;
        }

        private void chkUseExternalInstaller_CheckedChanged(object sender, EventArgs e)
        {
            // The enabled state follows the checkbox even while loading; only the write-back into
            // _info is skipped.
            EnableControls(chkUseExternalInstaller.Checked);
            if (_isLoading)
                return;

            FillInfoFromForm(_info);
        }
    }
}
