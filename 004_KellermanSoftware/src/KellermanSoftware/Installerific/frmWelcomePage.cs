/*
 * Keeps the four welcome-page text boxes in step with the install and uninstall texts in
 * ProjectInfo.WizardInfo. The constructor copies the stored values into the boxes, and each later
 * TextChanged writes all four back into the same ProjectInfo.
 */
using System;
using System.ComponentModel;
using ComponentFactory.Krypton.Toolkit;
using Installerific.Logic.Entities;

namespace KellermanSoftware.Installerific
{
    /// <summary>
    /// Texts of the wizard's first page, for the install and for the uninstall.
    /// </summary>
    public partial class frmWelcomePage : KryptonForm, ISubForm
    {
        private readonly ProjectInfo _info;

        public frmWelcomePage(ProjectInfo info)
        {
            // Setting Text raises TextChanged, so without this flag the fill below would write
            // half-filled boxes back, e.g. an empty uninstall title over the stored one.
            IsLoading = true;
            _info = info;
            InitializeComponent();
            FillFormFromInfo(_info);
            IsLoading = false;
        }

        public bool IsLoading { get; set; }

        public void FillFormFromInfo(ProjectInfo info)
        {
            txtInstallTitle.Text = info.WizardInfo.WizWelcomeTitle;
            txtInstallSubTitle.Text = info.WizardInfo.WizWelcomeSubTitle;

            txtUninstallTitle.Text = info.WizardInfo.WizWelcomeUninstallTitle;
            txtUninstallSubtitle.Text = info.WizardInfo.WizWelcomeUninstallSubTitle;
        }

        public void FillInfoFromForm(ProjectInfo info)
        {
            info.WizardInfo.WizWelcomeTitle = txtInstallTitle.Text;
            info.WizardInfo.WizWelcomeSubTitle = txtInstallSubTitle.Text;

            info.WizardInfo.WizWelcomeUninstallTitle = txtUninstallTitle.Text;
            info.WizardInfo.WizWelcomeUninstallSubTitle = txtUninstallSubtitle.Text;
        }

        public void FillInfo_Change(object sender, EventArgs e)
        {
            if (IsLoading)
                return;

            // Copies every box, not only the sender, into the held ProjectInfo.
            FillInfoFromForm(_info);
        }

        private void RequiredField_Validating(object sender, CancelEventArgs e)
        {
            var c = (KryptonTextBox)sender;
            // An empty message clears the icon; e.Cancel stays false, so focus can still leave an
            // empty box.
            epValidation.SetError(c, string.IsNullOrEmpty(c.Text) ? "This field is required" : string.Empty);
        }
    }
}
