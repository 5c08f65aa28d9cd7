/*
 * A WPF window that shows extra text from the licensing library and offers three actions: open a
 * purchase link, enter a code in a registration window, or show registration details. It closes
 * only when a license check passes after code entry.
 */
using KellermanSoftware.Common;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using Win32Mapi;

namespace CyreVan
{
    /// <summary>
    /// Interaction logic for NagWindow.xaml
    /// </summary>
    public partial class NagWindow : Window
    {
        private readonly ILicenseInterface _library;
        private string _buyNowLink;

        public NagWindow(ILicenseInterface licensingLibrary, string buyNowLink)
        {
            InitializeComponent();
            _library = licensingLibrary;
            _buyNowLink = buyNowLink;
            TextBlckLegacy.Text = _library.AdditionalInfo;
        }

        private void ButtonBuy_Click(object sender, RoutedEventArgs e)
        {
            // The stored link is passed to the shell with empty arguments and a maximized window
            // style.
            ProcessUtil.Shell(_buyNowLink, string.Empty, System.Diagnostics.ProcessWindowStyle.Maximized, false);
        }

        private void ButtonEnterCode_Click(object sender, RoutedEventArgs e)
        {
            RegistrationWindow win = new RegistrationWindow(_library) {Owner = this};
            win.ShowDialog();

            // ShowDialog blocks until the registration window closes, so this check sees any code
            // just entered; if it fails, this window stays open.
            if (_library.CheckLicense())
            {
                Close();
            }
        }

        private void ButtonInfo_Click(object sender, RoutedEventArgs e)
        {
            RegistrationInfo.ShowRegistration(this);
        }
    }
}
