/*
 * Edits the finish-page title and subtitle held in a ProjectInfo's WizardInfo. The constructor
 * copies the stored texts into the two boxes, and every later TextChanged writes both boxes back
 * into the same ProjectInfo.
 */
using System;
using System.ComponentModel;
using ComponentFactory.Krypton.Toolkit;
using Installerific.Logic.Entities;

namespace KellermanSoftware.Installerific
{
    /// <summary>
    /// Texts of the wizard's last page.
    /// </summary>
    public partial class frmFinishPage : KryptonForm, ISubForm
    {
        private readonly ProjectInfo _info;

        public frmFinishPage(ProjectInfo info)
        {
            // Without this flag, setting the title box would fire FillInfo_Change while the
            // subtitle box is still empty, and WizFinishSubTitle would be overwritten with an
            // empty string.
            IsLoading = true;
            _info = info;
            InitializeComponent();
            FillFormFromInfo(_info);
            IsLoading = false;
        }

        public bool IsLoading { get; set; }

        public void FillFormFromInfo(ProjectInfo info)
        {
            txtInstallTitle.Text = info.WizardInfo.WizFinishTitle;
            txtInstallSubTitle.Text = info.WizardInfo.WizFinishSubTitle;
        }

        public void FillInfoFromForm(ProjectInfo info)
        {
            info.WizardInfo.WizFinishTitle = txtInstallTitle.Text;
            info.WizardInfo.WizFinishSubTitle = txtInstallSubTitle.Text;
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
            // Null or empty text shows the error icon; any other text sets an empty message, which
            // clears it. e.Cancel is never set, so focus can still leave the box.
            epValidation.SetError(c, string.IsNullOrEmpty(c.Text) ? "This field is required" : string.Empty);
        }
    }
}
