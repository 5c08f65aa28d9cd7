/*
 * Edits the Chocolatey authors, owners and API key held in ProjectInfo.ChocolateyInfo. The
 * constructor copies the stored values into the three boxes, and every later text change writes
 * all three back at once. A blank box gets an error mark when it loses focus, but its empty value
 * is still written.
 */
using System;
using System.ComponentModel;
using ComponentFactory.Krypton.Toolkit;
using Installerific.Logic.Entities;

namespace KellermanSoftware.Installerific
{
    /// <summary>
    /// The nuspec's authors and owners and the API key the package is pushed with; the Chocolatey
    /// build requires all three.
    /// </summary>
    public partial class frmChocolateyAuthorInformation : KryptonForm, ISubForm
    {
        private readonly ProjectInfo _info;

        public frmChocolateyAuthorInformation(ProjectInfo info)
        {
            // Set before InitializeComponent and FillFormFromInfo so the TextChanged events raised
            // while the boxes are filled do not write back into _info.
            IsLoading = true;
            _info = info;
            InitializeComponent();
            FillFormFromInfo(_info);
            IsLoading = false;
        }

        public bool IsLoading { get; set; }

        public void FillFormFromInfo(ProjectInfo info)
        {
            txtAuthors.Text = info.ChocolateyInfo.Authors;
            txtOwners.Text = info.ChocolateyInfo.Owners;
            txtApiKey.Text = info.ChocolateyInfo.ApiKey;
        }

        public void FillInfoFromForm(ProjectInfo info)
        {
            info.ChocolateyInfo.Authors = txtAuthors.Text;
            info.ChocolateyInfo.Owners = txtOwners.Text;
            info.ChocolateyInfo.ApiKey = txtApiKey.Text;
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
            // Only marks the box: e.Cancel is never set, so focus can still leave a blank field.
            epValidation.SetError(c, string.IsNullOrEmpty(c.Text) ? "This field is required" : string.Empty);
        }
    }
}
