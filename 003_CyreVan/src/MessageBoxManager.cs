/*
 * Shows modal WPF message boxes and a nag window driven by a license object. Each static
 * MessageBoxManager method calls GuiUtility.HideWaitCursor before blocking in MessageBox.Show, and
 * only ShowQuestion hands back the user's choice. NagWindow receives an ILicenseInterface and a
 * purchase link in its constructor and keeps both for its button handlers. Registering opens a
 * RegistrationWindow that shares the same license object, and the nag closes itself only if the
 * license check passes afterwards. The buy button launches the link and leaves the window open.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using KellermanSoftware.Common;
using Win32Mapi;

namespace CyreVan
{
    /// <summary>
    ///     A class for showing messages.
    /// </summary>
    public static class MessageBoxManager
    {
        /// -------------------------------------------------------------------------
        /// <summary>
        ///     Shows an OK dialog box with a hand (error) icon
        /// </summary>
        /// -------------------------------------------------------------------------
        public static void ShowError(string message, string title = "Error")
        {
            // The wait cursor is hidden first because MessageBox.Show blocks until the user
            // dismisses the box; when no title is passed, it defaults to "Error".
            GuiUtility.HideWaitCursor();
            MessageBox.Show(message, title, MessageBoxButton.OK, MessageBoxImage.Hand);
        }

        /// -------------------------------------------------------------------------
        /// <summary>
        /// Shows an OK dialog box with an exclamation (!) icon
        /// </summary>
        /// -------------------------------------------------------------------------
        public static void ShowExclamation(string message, string title)
        {
            GuiUtility.HideWaitCursor();
            MessageBox.Show(message, title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }

        /// -------------------------------------------------------------------------
        /// <summary>
        /// Shows an OK dialog box with an (i) information icon
        /// </summary>
        /// -------------------------------------------------------------------------
        public static void ShowInformation(string message, string title)
        {
            GuiUtility.HideWaitCursor();
            // Asterisk has the same enum value as MessageBoxImage.Information, so this shows the
            // information icon.
            MessageBox.Show(message, title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        /// -------------------------------------------------------------------------
        /// <summary>
        /// Shows an Yes or No with a question mark (?)
        /// </summary>
        /// -------------------------------------------------------------------------
        public static MessageBoxResult ShowQuestion(string question, string title)
        {
            GuiUtility.HideWaitCursor();
            // A YesNo box offers no cancel, so the caller gets back MessageBoxResult.Yes or No.
            return MessageBox.Show(question, title, MessageBoxButton.YesNo, MessageBoxImage.Question);
        }
    }

    /// <summary>
    /// Interaction logic for NagWindow.xaml
    /// </summary>
    public partial class NagWindow
    {
        readonly string _buyNowLink;
        readonly ILicenseInterface _licensingLibrary;

        /// -------------------------------------------------------------------------
        /// <summary>
        /// Create a nag screen window
        /// </summary>
        /// <param name="licensingLibrary">The licensing library</param>
        /// <param name="buyNowLink">The link to purchase</param>
        /// -------------------------------------------------------------------------
        public NagWindow(ILicenseInterface licensingLibrary, string buyNowLink)
        {
            // This must run before AdditionalInfoBlock is used, because the XAML-named element
            // exists only after InitializeComponent builds the window's tree.
            InitializeComponent();
            _licensingLibrary = licensingLibrary;
            _buyNowLink = buyNowLink;

            // AdditionalInfo is read only once, here, so the window does not show later changes to
            // it.
            AdditionalInfoBlock.Text = _licensingLibrary.AdditionalInfo;
        }

        /// -------------------------------------------------------------------------
        /// <summary>
        /// Event when we want to start the buy now link
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The event arguments</param>
        /// -------------------------------------------------------------------------
        void btnBuyNow_Click(object sender, RoutedEventArgs e)
        {
            // The link is started with empty arguments in a maximized window; the nag stays open
            // afterwards, so the user can still register or dismiss it.
            GuiUtility.RunProcess(_buyNowLink, string.Empty, ProcessWindowStyle.Maximized, false);
        }

        /// -------------------------------------------------------------------------
        /// <summary>
        /// Event to show the registration window
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The event arguments</param>
        /// -------------------------------------------------------------------------
        void btnRegister_Click(object sender, RoutedEventArgs e)
        {
            // Setting Owner to this ties the registration dialog to the nag window; the dialog
            // gets the same license object that is checked below.
            var registrationWindow = new RegistrationWindow(_licensingLibrary) { Owner = this };
            registrationWindow.ShowDialog();

            // ShowDialog blocks until the registration window closes, so this check sees whatever
            // it changed; if the check fails, the nag stays open for another try.
            if (_licensingLibrary.CheckLicense())
            {
                Close();
            }
        }

        /// -------------------------------------------------------------------------
        /// <summary>
        /// Event to close the window
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The event arguments</param>
        /// -------------------------------------------------------------------------
        void btnNoThanks_Click(object sender, RoutedEventArgs e)
        {
            // Dismisses the nag without checking the license.
            Close();
        }
    }
}
