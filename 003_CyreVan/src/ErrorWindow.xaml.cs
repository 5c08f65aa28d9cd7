/*
 * Shows a captured error to the user and lets them send a report or discard it. The constructor
 * binds the input fields to a reproduce-info object and the details pane to the error, and raises
 * a static GuiException flag that OnClosing lowers again on every close. Sending first validates
 * the steps and email fields. It then tries either a web request built from URL-encoded query
 * values or a mail client send with attachments, and falls back to handing a manual message to
 * Process.Start. Declining deletes the screenshot and event log files before closing.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using KellermanSoftware.Common;
using Validation = System.Windows.Controls.Validation;

namespace CyreVan
{
    /// <summary>
    /// Interaction logic for ErrorWindow.xaml
    /// </summary>
    public partial class ErrorWindow : Window
    {
        #region Instance and Private Fields

        /// <summary>
        /// Holds the user's typed steps and email; it is the window's data context, so the text
        /// boxes write into it.
        /// </summary>
        private readonly ErrorReproduceInfo _reproduceInfo = new ErrorReproduceInfo();
        /// <summary>
        /// The error being reported; its Steps property is filled from _reproduceInfo just before
        /// sending.
        /// </summary>
        private readonly ErrorInformation _errorInformation;
        #endregion

        public ErrorWindow(ErrorInformation errorInformation)
        {
            InitializeComponent();

            GuiException.MessageBoxErrorHandler = true;
            _errorInformation = errorInformation;

            GuiUtility.HideWaitCursor();
            this.DataContext = _reproduceInfo;
            // Details bind to the error itself, while the input fields bind to _reproduceInfo.
            DetailsExpander.DataContext = errorInformation;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            // OnClosing runs on every close, including the title-bar button, so the flag raised in
            // the constructor is lowered even when no button handler cleared it.
            GuiException.MessageBoxErrorHandler = false;
        }

        private void LaunchNotepad(object sender, RoutedEventArgs e)
        {
            try
            {
                GuiUtility.SaveTextAndOpen(_errorInformation.GetNotepadMessage());
            }
            catch (Exception ex)
            {
                GuiException.HandleException(ex);
            }
        }

        private void SendReportButton_Click(object sender, RoutedEventArgs e)
        {
            // Validation is enabled only on send, and the two UpdateSource calls push the current
            // text into _reproduceInfo so that Validation.GetHasError reflects it.
            _reproduceInfo.IsValidationEnabled = true;

            BindingExpression stepsBinding = StepsTextBox.GetBindingExpression(TextBox.TextProperty);
            stepsBinding.UpdateSource();

            BindingExpression emailBinding = EmailTextBox.GetBindingExpression(TextBox.TextProperty);
            emailBinding.UpdateSource();

            if (Validation.GetHasError(StepsTextBox) || Validation.GetHasError(EmailTextBox))
                return;

            _errorInformation.Steps = _reproduceInfo.ReproduceSteps;

            // When TryOpenDefaultUrl returns true the web route is used, and a failed request
            // keeps the window open. Otherwise a failed mail client send offers the manual message
            // and also keeps the window open.
            if (GuiUtility.TryOpenDefaultUrl(false))
            {
                if (!SendByWebRequest())
                    return;
            }
            else if (!SendByMailClient())
            {
                ManualEmail(_errorInformation.GetManualEmailMessage());
                return;
            }

            // Reached only after one of the two sends succeeded.
            GuiException.MessageBoxErrorHandler = false;
            Close();
        }

        private void DontSendButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // File.Exists returns false for a null or missing path, so a report without a
                // screenshot or log simply skips that delete.
                if (File.Exists(_errorInformation.ScreenShot))
                    File.Delete(_errorInformation.ScreenShot);

                if (File.Exists(_errorInformation.EventLogText))
                    File.Delete(_errorInformation.EventLogText);

                GuiException.MessageBoxErrorHandler = false;
                Close();
            }
            catch (Exception ex)
            {
                // Close still runs so a failed delete does not trap the user in the window, and
                // OnClosing lowers the flag.
                GuiException.HandleException(ex);
                Close();
            }

        }

        private bool SendByWebRequest()
        {
            try
            {
                WebRequest request = WebRequest.Create(GenerateUrl());
                // The response is disposed at once because only the absence of an exception counts
                // as success.
                request.GetResponse().Dispose();

                return true;
            }
            catch (Exception ex)
            {
                //catch all exceptions as we do not want this class to
                //handle any exceptions because it is the error handler
                GuiException.HandleException(ex);

                //send this message after the exception was handled above
                ManualEmail(_errorInformation.GetManualEmailMessage());
                return false;
            }
        }

        private string GenerateUrl()
        {
            const string url = "http://www.support-site.example/emailme.aspx";

            StringBuilder sb = new StringBuilder();
            sb.Append(url);

            // Each value is encoded so characters such as & or spaces in the steps cannot split a
            // parameter; for example, "a&b" becomes "a%26b".
            sb.AppendFormat("?Email={0}", HttpUtility.UrlEncode(_reproduceInfo.Email));
            sb.AppendFormat("&ProgramName={0}", HttpUtility.UrlEncode(_errorInformation.ProgramName));
            sb.AppendFormat("&Version={0}", HttpUtility.UrlEncode(_errorInformation.Version));
            sb.AppendFormat("&License={0}", HttpUtility.UrlEncode(_errorInformation.License));
            sb.AppendFormat("&Steps={0}", HttpUtility.UrlEncode(_errorInformation.Steps));
            sb.AppendFormat("&Message={0}", HttpUtility.UrlEncode(_errorInformation.GUIException.Message));

            return sb.ToString();
        }

        private bool SendByMailClient()
        {
            try
            {
                // For example, a ProgramName of "CyreVan" gives the subject "Error Report:
                // CyreVan".
                string subject = string.Concat("Error Report: ", _errorInformation.ProgramName);

                // Set again here so the XML body carries the current steps even when this method
                // is reached on its own.
                _errorInformation.Steps = _reproduceInfo.ReproduceSteps;

                var mapi = new Win32Mapi.Mapi();
                mapi.AddRecip(string.Empty, _errorInformation.SupportEmail, false);
                mapi.Attach(_errorInformation.ScreenShot);
                mapi.Attach(_errorInformation.EventLogText);
                mapi.Send(subject, _errorInformation.GetXMLMessage());
                return true;
            }
            catch (Exception ex)
            {
                //catch all exceptions as we do not want the error handler to handle 
                //any exceptions because it is the error handler
                GuiException.HandleException(ex);
                return false;
            }
        }

        /// <summary>
        /// Returns true as soon as Process.Start accepts the string. On any failure, a string
        /// longer than ten characters loses its last ten characters and is retried. A 25-character
        /// string is tried at 25, 15 and then 5 characters, and a failure at 5 returns false.
        /// </summary>
        private bool ManualEmail(string info)
        {
            try
            {
                Process.Start(info);
                return true;
            }
            catch
            {
                if (info.Length > 10)
                {
                    //This will fail if the message is too long so we will truncate the
                    //message and call ourself recursively
                    return ManualEmail(StringUtil.Left(info, info.Length - 10));
                }

                return false;
            }
        }
    }

}
