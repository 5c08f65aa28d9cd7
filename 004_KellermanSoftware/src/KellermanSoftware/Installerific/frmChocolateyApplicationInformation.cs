/*
 * Lets the user edit a project's Chocolatey settings. The constructor copies values from the given
 * ProjectInfo into the text boxes, and from then on every TextChanged writes all six boxes back
 * into that same ProjectInfo. IsLoading stays true while the form is being filled, so the change
 * events that filling raises do not write back. Four of the boxes also have Validating handlers
 * that flag them when left empty.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Installerific.Logic.BuildTasks.Chocolatey;
using Installerific.Logic.Entities;

namespace KellermanSoftware.Installerific
{
    public partial class frmChocolateyApplicationInformation : KryptonForm, ISubForm
    {
        private readonly ProjectInfo _info;

        public frmChocolateyApplicationInformation(ProjectInfo info)
        {
            // This must be set before the boxes are filled. Otherwise setting txtApplicationID
            // first would raise TextChanged and save five still-empty boxes over the other fields
            // of info.
            IsLoading = true;
            
            _info = info;
            InitializeComponent();
            FillFormFromInfo(_info);
            IsLoading = false;
        }

        public bool IsLoading { get; set; }


        public void FillFormFromInfo(ProjectInfo info)
        {
            txtApplicationID.Text = info.ChocolateyInfo.ChocolateyApplicationId;
            txtIconURL.Text = info.ChocolateyInfo.IconURL;
            txtHowToVerifyText.Text = info.ChocolateyInfo.HowToVerifyText;
            // Tags are shown reformatted, but FillInfoFromForm stores the box text unchanged, so
            // any later edit saves the reformatted form.
            txtTags.Text = ChocolateyUtil.ReformatTags(info.ChocolateyInfo.Tags);
            txtReleaseNotes.Text = info.ChocolateyInfo.ReleaseNotes;
            txtInstallationExecutableName.Text = info.ChocolateyInfo.ChocolateyInstallationExecutableName;
        }

        /// <summary>
        /// Every field is copied on each call, so one keystroke in any box rewrites all six values.
        /// </summary>
        public void FillInfoFromForm(ProjectInfo info)
        {
            info.ChocolateyInfo.ChocolateyApplicationId = txtApplicationID.Text;
            info.ChocolateyInfo.IconURL = txtIconURL.Text;
            info.ChocolateyInfo.HowToVerifyText = txtHowToVerifyText.Text;
            info.ChocolateyInfo.Tags = txtTags.Text;
            info.ChocolateyInfo.ReleaseNotes = txtReleaseNotes.Text;
            info.ChocolateyInfo.ChocolateyInstallationExecutableName = txtInstallationExecutableName.Text;
        }

        public void FillInfo_Change(object sender, EventArgs e)
        {
            if (IsLoading)
                return;

            FillInfoFromForm(_info);
        }

        private void RequiredField_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The check compares exact types, so a subclass of either control matches neither
            // branch and is not checked.
            if (sender.GetType() == typeof(KryptonComboBox))
            {
                var c = (KryptonComboBox)sender;
                if (string.IsNullOrEmpty(c.Text))
                    epValidation.SetError(c, "This field is required");
                else
                    //This fixes a bug where the error is not cleared
                    epValidation.SetError(c, string.Empty);
            }
            else if (sender.GetType() == typeof(KryptonTextBox))
            {
                var c = (KryptonTextBox)sender;
                if (string.IsNullOrEmpty(c.Text))
                    epValidation.SetError(c, "This field is required");
                else
                    //This fixes a bug where the error is not cleared
                    epValidation.SetError(c, string.Empty);
            }
        }
    }
}
