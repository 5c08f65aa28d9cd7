/*
 * Edits the More Flash Drive Apps account of a project. The constructor loads the user name,
 * password, download URL and API URL into the boxes. Each TextChanged on the three editable boxes
 * runs FillInfo_Change, which writes them straight back into the shared ProjectInfo.
 */
using System;
using ComponentFactory.Krypton.Toolkit;
using Installerific.Logic.Entities;

namespace KellermanSoftware.Installerific
{
    /// <summary>
    /// The More Flash Drive Apps account. The API URL comes from App.config each time a project is
    /// opened, so it is shown but not edited.
    /// </summary>
    public partial class frmMoreFlashDriveApps : KryptonForm, ISubForm
    {
        private readonly ProjectInfo _info;

        public frmMoreFlashDriveApps(ProjectInfo info)
        {
            // Without this flag, setting txtUserName.Text would already raise FillInfo_Change and
            // write the still-empty password and download URL boxes over the stored values.
            IsLoading = true;
            _info = info;
            InitializeComponent();
            FillFormFromInfo(_info);
            IsLoading = false;
        }

        public bool IsLoading { get; set; }

        public void FillFormFromInfo(ProjectInfo info)
        {
            txtUserName.Text = info.MoreFlashDriveAppsInfo.UserName;
            txtPassword.Text = info.MoreFlashDriveAppsInfo.Password;
            txtDownloadURL.Text = info.MoreFlashDriveAppsInfo.DownloadURL;
            txtApiURL.Text = info.MoreFlashDriveAppsInfo.ApiURL;
        }

        public void FillInfoFromForm(ProjectInfo info)
        {
            info.MoreFlashDriveAppsInfo.UserName = txtUserName.Text;
            info.MoreFlashDriveAppsInfo.Password = txtPassword.Text;
            // ApiURL is never copied back: its box is read-only and has no TextChanged handler.
            info.MoreFlashDriveAppsInfo.DownloadURL = txtDownloadURL.Text;
        }

        public void FillInfo_Change(object sender, EventArgs e)
        {
            if (IsLoading)
                return;

            FillInfoFromForm(_info);
        }
    }
}
