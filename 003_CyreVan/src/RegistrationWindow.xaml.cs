/*
 * A modal registration dialog. The user enters a name and license key held in a RegistrationInfo,
 * and the Register command stays disabled until that data is valid. Running the command hands both
 * values to the licensing library for a check. A successful check closes the dialog with a true
 * result; a failed one shows the library's message and leaves the dialog open for another try.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using KellermanSoftware.Common;
using System.Windows.Markup;

namespace CyreVan
{
    /// <summary>
    /// Interaction logic for RegistrationWindow.xaml
    /// </summary>
    public partial class RegistrationWindow : Window
    {
        public static readonly RoutedCommand RegisterCommand = new RoutedCommand("Register", typeof(RegistrationWindow));

        private readonly RegistrationInfo ri;
        private ILicenseInterface licenseInterface;

        public RegistrationWindow()
        {
            ri = new RegistrationInfo();
            InitializeComponent();
        }

        public RegistrationWindow(ILicenseInterface licensingLibrary)
        {
            ri = new RegistrationInfo();
            InitializeComponent();
            licenseInterface = licensingLibrary;
            this.DataContext = ri;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ri.EnableValidation();
        }

        private void Register_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            licenseInterface.UserName = ri.UserName;
            licenseInterface.License = ri.LicenseKey;

            licenseInterface.CheckLicense();

            if (licenseInterface.LicensedUser)
            {
                this.DialogResult = true;
                this.Close();
                return;
            }

            MessageBoxManager.ShowError(licenseInterface.AdditionalInfo, "Registration Information");
        }

        private void Register_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // WPF requeries this as input changes, so the Register button tracks ri.IsValid.
            e.CanExecute = ri.IsValid;
        }
    }
}
