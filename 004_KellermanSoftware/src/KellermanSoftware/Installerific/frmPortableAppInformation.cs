/*
 * Edits the four portable fields of a ProjectInfo that the caller shares with this form. The
 * constructor fills the text boxes from info.PortableInfo while IsLoading is true. After loading,
 * FillInfo_Change copies all four boxes back into that same object, so the project holds the
 * form's values without a separate save step. RequiredField_Validating flags any box left empty.
 */
using System;
using System.ComponentModel;
using ComponentFactory.Krypton.Toolkit;
using Installerific.Logic.Entities;

namespace KellermanSoftware.Installerific
{
    /// <summary>
    /// The portable app's id, install script, category and language, written into appinfo.ini by
    /// the portable build, which requires all four.
    /// </summary>
    public partial class frmPortableAppInformation : KryptonForm, ISubForm
    {
        private readonly ProjectInfo _info;

        public frmPortableAppInformation(ProjectInfo info)
        {
            // IsLoading must be set before filling the boxes, because each Text assignment can
            // raise the change handler. Without it, setting the first box would copy the
            // still-empty other three over the project's stored values.
            IsLoading = true;
            _info = info;
            InitializeComponent();
            FillFormFromInfo(_info);
            IsLoading = false;
        }

        public bool IsLoading { get; set; }

        public void FillFormFromInfo(ProjectInfo info)
        {
            txtApplicationID.Text = info.PortableInfo.PortableApplicationId;
            txtInstallationExecutableName.Text = info.PortableInfo.PortableInstallationExecutableName;
            txtCategory.Text = info.PortableInfo.Category;
            txtLanguage.Text = info.PortableInfo.Language;
        }

        public void FillInfoFromForm(ProjectInfo info)
        {
            info.PortableInfo.PortableApplicationId = txtApplicationID.Text;
            info.PortableInfo.PortableInstallationExecutableName = txtInstallationExecutableName.Text;
            info.PortableInfo.Category = txtCategory.Text;
            info.PortableInfo.Language = txtLanguage.Text;
        }

        public void FillInfo_Change(object sender, EventArgs e)
        {
            // Skipped while the constructor is loading, so only edits after that write to the
            // project.
            if (IsLoading)
                return;

            FillInfoFromForm(_info);
        }

        private void RequiredField_Validating(object sender, CancelEventArgs e)
        {
            // The cast throws InvalidCastException if this handler is attached to anything other
            // than a KryptonTextBox.
            var c = (KryptonTextBox)sender;
            // An empty message clears the error icon. IsNullOrEmpty does not trim, so a box
            // holding only spaces passes.
            epValidation.SetError(c, string.IsNullOrEmpty(c.Text) ? "This field is required" : string.Empty);
        }
    }
}
