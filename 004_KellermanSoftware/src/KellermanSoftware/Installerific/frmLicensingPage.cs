/*
 * Edits the four license-page texts in a project's WizardInfo. The constructor copies them into
 * the text boxes. After that, each FillInfo_Change call copies all four boxes back into the same
 * ProjectInfo, so the project always holds the current edits without a separate save step.
 */
using System;
using System.ComponentModel;
using ComponentFactory.Krypton.Toolkit;
using Installerific.Logic.Entities;

namespace KellermanSoftware.Installerific
{
    /// <summary>
    /// The wizard's license page: its texts, the license the user reads there and the caption of
    /// the accept checkbox. Not to be confused with frmLicensing, which edits LicenseInfo.
    /// </summary>
    public partial class frmLicensingPage : KryptonForm, ISubForm
    {
        private readonly ProjectInfo _info;

        public frmLicensingPage(ProjectInfo info)
        {
            // Set before the boxes are filled so that any FillInfo_Change raised while filling
            // returns early. Without it, filling the first box would copy the still-empty other
            // boxes over their values in info.
            IsLoading = true;
            _info = info;
            InitializeComponent();
            FillFormFromInfo(_info);
            IsLoading = false;
        }

        public bool IsLoading { get; set; }

        public void FillFormFromInfo(ProjectInfo info)
        {
            txtInstallTitle.Text = info.WizardInfo.WizLicenseTitle;
            txtInstallSubTitle.Text = info.WizardInfo.WizLicenseSubTitle;
            txtLicense.Text = info.WizardInfo.WizLicense;
            txtLicenseAccept.Text = info.WizardInfo.WizLicenseAccept;
        }

        public void FillInfoFromForm(ProjectInfo info)
        {
            info.WizardInfo.WizLicenseTitle = txtInstallTitle.Text;
            info.WizardInfo.WizLicenseSubTitle = txtInstallSubTitle.Text;
            info.WizardInfo.WizLicense = txtLicense.Text;
            info.WizardInfo.WizLicenseAccept = txtLicenseAccept.Text;
        }

        public void FillInfo_Change(object sender, EventArgs e)
        {
            if (IsLoading)
                return;

            FillInfoFromForm(_info);
        }

        private void RequiredField_Validating(object sender, CancelEventArgs e)
        {
            // Shared by the required boxes. It only shows or clears the error icon and never sets
            // e.Cancel, so focus still leaves an empty box.
            var c = (KryptonTextBox)sender;
            epValidation.SetError(c, string.IsNullOrEmpty(c.Text) ? "This field is required" : string.Empty);
        }
    }
}
