/*
 * Edits the Windows application id, installer executable name and contact of a ProjectInfo. The
 * constructor copies the stored values into the three text boxes while IsLoading is raised. After
 * that, every change handler writes all three boxes back into that same ProjectInfo, so the
 * project always matches the screen. RequiredField_Validating marks an empty box with an error.
 */
using System;
using System.ComponentModel;
using ComponentFactory.Krypton.Toolkit;
using Installerific.Logic.Entities;

namespace KellermanSoftware.Installerific
{
    /// <summary>
    /// The Windows install's application id, installer file name (.exe) and contact web page; the
    /// Windows build requires all three.
    /// </summary>
    public partial class frmWindowsApplicationInformation : KryptonForm, ISubForm
    {
        private readonly ProjectInfo _info;

        public frmWindowsApplicationInformation(ProjectInfo info)
        {
            // Raised before the boxes are filled, so FillInfo_Change returns early and doesn't
            // write half-filled values back into _info.
            IsLoading = true;
            _info = info;
            InitializeComponent();
            FillFormFromInfo(_info);
            IsLoading = false;
        }

        public bool IsLoading { get; set; }

        public void FillFormFromInfo(ProjectInfo info)
        {
            txtApplicationID.Text = info.WindowsInfo.WindowsApplicationID;
            txtInstallationExecutableName.Text = info.WindowsInfo.WindowsInstallationExecutableName;
            txtContact.Text = info.WindowsInfo.Contact;
        }

        public void FillInfoFromForm(ProjectInfo info)
        {
            info.WindowsInfo.WindowsApplicationID = txtApplicationID.Text;
            info.WindowsInfo.WindowsInstallationExecutableName = txtInstallationExecutableName.Text;
            info.WindowsInfo.Contact = txtContact.Text;
        }

        public void FillInfo_Change(object sender, EventArgs e)
        {
            if (IsLoading)
                return;

            FillInfoFromForm(_info);
        }

        private void RequiredField_Validating(object sender, CancelEventArgs e)
        {
            var c = (KryptonTextBox)sender;
            // Setting an empty string clears an earlier error once the box has text. e.Cancel is
            // never set, so focus can still leave an empty box.
            epValidation.SetError(c, string.IsNullOrEmpty(c.Text) ? "This field is required" : string.Empty);
        }
    }
}
