using System;
using System.ComponentModel;
using ComponentFactory.Krypton.Toolkit;
using Installerific.Logic.Entities;

namespace KellermanSoftware.Installerific
{
    /// <summary>
    /// The install GUID that keys the installed application's registry entries. A Windows build
    /// refuses an empty one.
    /// </summary>
    public partial class frmBuildOptions : KryptonForm, ISubForm
    {
        private readonly ProjectInfo _info;

        public frmBuildOptions(ProjectInfo info)
        {
            IsLoading = true;
            _info = info;
            InitializeComponent();
            FillFormFromInfo(_info);
            IsLoading = false;
        }

        public bool IsLoading { get; set; }

        public void FillFormFromInfo(ProjectInfo info)
        {
            txtInstallGuid.Text = info.BuildOptions.InstallGuid.ToString();
        }

        /// <summary>
        /// Text that is not a GUID (yet) leaves the stored one as it is; Validating flags it.
        /// </summary>
        public void FillInfoFromForm(ProjectInfo info)
        {
            Guid guid;
            if (Guid.TryParse(txtInstallGuid.Text, out guid))
                info.BuildOptions.InstallGuid = guid;
        }

        public void FillInfo_Change(object sender, EventArgs e)
        {
            if (IsLoading)
                return;

            FillInfoFromForm(_info);
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            // Setting the text saves it through TextChanged.
            txtInstallGuid.Text = Guid.NewGuid().ToString();
            epValidation.SetError(txtInstallGuid, string.Empty);
        }

        private void RequiredField_Validating(object sender, CancelEventArgs e)
        {
            Guid guid;
            if (!Guid.TryParse(txtInstallGuid.Text, out guid))
                epValidation.SetError(txtInstallGuid, "This field must be a GUID; press Generate for a new one");
            else if (guid == Guid.Empty)
                epValidation.SetError(txtInstallGuid, "The install GUID has not been generated");
            else
                epValidation.SetError(txtInstallGuid, string.Empty);
        }
    }
}
