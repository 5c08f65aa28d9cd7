/*
 * Edits the project's certificate subject and password. The constructor copies them from
 * BuildOptions into two text boxes, and every later keystroke in either box writes both values
 * straight back to the same ProjectInfo the form was given.
 */
using System;
using ComponentFactory.Krypton.Toolkit;
using Installerific.Logic.Entities;

namespace KellermanSoftware.Installerific
{
    /// <summary>
    /// The certificate the build signs with (signtool's subject name and password). An empty
    /// subject turns signing off, so neither field is required.
    /// </summary>
    public partial class frmDigitalSigning : KryptonForm, ISubForm
    {
        private readonly ProjectInfo _info;

        public frmDigitalSigning(ProjectInfo info)
        {
            // Set before the boxes are filled. Otherwise setting the subject box would raise
            // TextChanged and write the still-empty password box into BuildOptions before it is
            // read, clearing the saved password.
            IsLoading = true;
            _info = info;
            InitializeComponent();
            FillFormFromInfo(_info);
            IsLoading = false;
        }

        public bool IsLoading { get; set; }

        public void FillFormFromInfo(ProjectInfo info)
        {
            txtDigitalSigningKey.Text = info.BuildOptions.DigitalSigningKey;
            txtDigitalSigningPassword.Text = info.BuildOptions.DigitalSigningPassword;
        }

        public void FillInfoFromForm(ProjectInfo info)
        {
            info.BuildOptions.DigitalSigningKey = txtDigitalSigningKey.Text;
            info.BuildOptions.DigitalSigningPassword = txtDigitalSigningPassword.Text;
        }

        public void FillInfo_Change(object sender, EventArgs e)
        {
            if (IsLoading)
                return;

            FillInfoFromForm(_info);
        }
    }
}
