/*
 * Edits the title and subtitle shown on the wizard's progress page, for install and for uninstall,
 * stored in a shared ProjectInfo. The constructor loads the four text boxes from that info while
 * IsLoading is true. After loading, each text change copies all four boxes back into the info.
 * Leaving an empty box puts an error icon beside it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Installerific.Logic.Entities;

namespace KellermanSoftware.Installerific
{
    public partial class frmProgressPage : ComponentFactory.Krypton.Toolkit.KryptonForm, ISubForm
    {
        /// <summary>
        /// The instance passed to the constructor; edits are written straight into it.
        /// </summary>
        private ProjectInfo _info;

        public frmProgressPage(ProjectInfo info)
        {
            // Set first because setting Text in FillFormFromInfo raises TextChanged, which would
            // otherwise write half-filled boxes back into the info.
            IsLoading = true;
            _info = info;
            InitializeComponent();
            FillFormFromInfo(_info);
            IsLoading = false;
        }

        public Boolean IsLoading { get; set; }

        public void FillFormFromInfo(ProjectInfo info)
        {
            txtInstallTitle.Text = info.WizardInfo.WizProgressTitle;
            txtInstallSubTitle.Text = info.WizardInfo.WizProgressSubTitle;

            txtUninstallTitle.Text = info.WizardInfo.WizProgressUninstallTitle;
            txtUninstallSubtitle.Text = info.WizardInfo.WizProgressUninstallSubTitle;
        }

        public void FillInfoFromForm(ProjectInfo info)
        {
            info.WizardInfo.WizProgressTitle = txtInstallTitle.Text;
            info.WizardInfo.WizProgressSubTitle = txtInstallSubTitle.Text;

            info.WizardInfo.WizProgressUninstallTitle = txtUninstallTitle.Text;
            info.WizardInfo.WizProgressUninstallSubTitle = txtUninstallSubtitle.Text;
        }

        /// <summary>
        /// Copies all four boxes each time, not only the one that changed.
        /// </summary>
        public void FillInfo_Change(object sender, EventArgs e)
        {
            if (IsLoading == true)
            {
                return;
            }

            FillInfoFromForm(_info);
        }
        
        private void RequiredField_Validating(object sender, CancelEventArgs e)
        {
            // This is an exact type match, so a subclass of either control falls through both
            // branches and gets no error.
            if (sender.GetType() == typeof(ComponentFactory.Krypton.Toolkit.KryptonComboBox))
            {
                var c = (ComponentFactory.Krypton.Toolkit.KryptonComboBox)sender;

                if (string.IsNullOrEmpty(c.Text))
                {
                    epValidation.SetError(c, "This field is required");
                }
                else
                {
                    // An empty message clears the error icon.
                    epValidation.SetError(c, String.Empty);
                }
            }
            else if (sender.GetType() == typeof(ComponentFactory.Krypton.Toolkit.KryptonTextBox))
            {
                var c = (ComponentFactory.Krypton.Toolkit.KryptonTextBox)sender;

                if (string.IsNullOrEmpty(c.Text))
                {
                    epValidation.SetError(c, "This field is required");
                }
                else
                {
                    epValidation.SetError(c, String.Empty);
                }
            }
        }
    }
}
