using System;
using System.Linq;
using ComponentFactory.Krypton.Toolkit;
using Installerific.Logic;
using Installerific.Logic.Entities;

namespace KellermanSoftware.Installerific
{
    /// <summary>
    /// The look of the install wizard (ProjectInfo.Theme) and its window title (WizardInfo.WizTitle).
    /// </summary>
    public partial class frmTheme : KryptonForm, ISubForm
    {
        private readonly ProjectInfo _info;

        public frmTheme(ProjectInfo info)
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
            // The default theme is the only one the code base names; a theme typed in earlier is
            // listed beside it.
            cboTheme.Items.Clear();
            cboTheme.Items.AddRange(new[] { StaticData.Theme_Default, info.Theme }
                .Where(theme => !string.IsNullOrEmpty(theme)).Distinct().ToArray());
            cboTheme.Text = info.Theme;
            txtWizardTitle.Text = info.WizardInfo.WizTitle;
        }

        public void FillInfoFromForm(ProjectInfo info)
        {
            info.Theme = cboTheme.Text;
            info.WizardInfo.WizTitle = txtWizardTitle.Text;
        }

        public void FillInfo_Change(object sender, EventArgs e)
        {
            if (IsLoading)
                return;

            FillInfoFromForm(_info);
        }
    }
}
