/*
 * Edits the title and subtitle of the install wizard's destination page held in
 * ProjectInfo.WizardInfo. The constructor copies them into the boxes, and each later text change
 * copies both back.
 */
using System;
using System.ComponentModel;
using ComponentFactory.Krypton.Toolkit;
using Installerific.Logic.Entities;

namespace KellermanSoftware.Installerific
{
    /// <summary>
    /// Texts of the wizard page where the install folder is chosen. The uninstall has no such page.
    /// </summary>
    public partial class frmDestinationPage : KryptonForm, ISubForm
    {
        private readonly ProjectInfo _info;

        public frmDestinationPage(ProjectInfo info)
        {
            // Set while the boxes are filled so FillFormFromInfo's TextChanged events are ignored;
            // it is false afterwards so user edits are written.
            IsLoading = true;
            _info = info;
            InitializeComponent();
            FillFormFromInfo(_info);
            IsLoading = false;
        }

        public bool IsLoading { get; set; }

        public void FillFormFromInfo(ProjectInfo info)
        {
            txtInstallTitle.Text = info.WizardInfo.WizDestinationTitle;
            txtInstallSubTitle.Text = info.WizardInfo.WizDestinationSubTitle;
        }

        public void FillInfoFromForm(ProjectInfo info)
        {
            info.WizardInfo.WizDestinationTitle = txtInstallTitle.Text;
            info.WizardInfo.WizDestinationSubTitle = txtInstallSubTitle.Text;
        }

        public void FillInfo_Change(object sender, EventArgs e)
        {
            if (IsLoading)
                return;

            // Both fields are written on any change, whichever box raised it.
            FillInfoFromForm(_info);
        }

        private void RequiredField_Validating(object sender, CancelEventArgs e)
        {
            var c = (KryptonTextBox)sender;
            // An empty box gets the error icon and any other text clears it; text of only spaces
            // counts as filled.
            epValidation.SetError(c, string.IsNullOrEmpty(c.Text) ? "This field is required" : string.Empty);
        }
    }
}
