using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using KellermanSoftware.Common;
namespace CyreVan
{
    public class ErrorWindow : Window, System.Windows.Markup.IComponentConnector
    {
        private readonly ErrorReproduceInfo _steps = new ErrorReproduceInfo();

        internal TextBox txtEmail;
        internal TextBox txtReproduceSteps;
        internal Button btnCopy;
        internal Button btnManualEmailMessage;
        internal Button btnExit;
        internal System.Windows.Controls.Expander ExpanderMessage;
        private ErrorInformation ei;
        private bool _contentLoaded;

        /// <summary>
        /// ErrorWindow
        /// </summary>
        public ErrorWindow(ErrorInformation errorInformation)
        {
            InitializeComponent();

            GuiException.MessageBoxErrorHandler = true;
            ei = errorInformation;
            GuiUtility.HideWaitCursor();

            //Attach to the data
            DataContext = _steps;
            ExpanderMessage.DataContext = errorInformation;

        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);

            GuiException.MessageBoxErrorHandler = false;
        }

        private void CopyMessageClipboard(object sender, RoutedEventArgs e)
        {
            try
            {
                //Copy the message to the clipboard
                GuiUtility.CopyTextToClipboard(ei.GetNotepadMessage());
            }
            catch (Exception ex)
            {
                GuiException.HandleException(ex);
            }
        }

        private void ManualEmailMessage(object sender, RoutedEventArgs e)
        {
            //Handle the manual data collection
            _steps.IsValidationEnabled = true;

            BindingExpression emailBinding = txtEmail.GetBindingExpression(TextBox.TextProperty);
            emailBinding.UpdateSource();

            BindingExpressionBase stepsBinding = txtReproduceSteps.GetBindingExpression(TextBox.TextProperty);
            stepsBinding.UpdateSource();

            if (Validation.GetHasError(txtEmail))
                return;

            if (Validation.GetHasError(txtReproduceSteps))
                return;

            ei.Steps = _steps.ReproduceSteps;

            if (GuiUtility.IsInternetConnected(false))
            {
                if (SendByWebRequest() == false)
                    return;
            }
            else
            {
                //Use the mail program instead
                if (MailProgram() == false)
                    SendError(ei.GetManualEmailMessage());

                return;
            }

            //Disable the error handler and close
            GuiException.MessageBoxErrorHandler = false;
            Close();
        }

        private void Exit(object sender, RoutedEventArgs e)
        {
            //Remove the temporary files and close
            try
            {
                if (File.Exists(ei.ScreenShot))
                    File.Delete(ei.ScreenShot);

                if (File.Exists(ei.EventLogText))
                    File.Delete(ei.EventLogText);

                //Disable the error handler and close
                GuiException.MessageBoxErrorHandler = false;
                Close();
            }
            catch (Exception ex)
            {
                GuiException.HandleException(ex);
                Close();
            }
        }

        private bool MailProgram()
        {
            //Send the support email account the error message and screen shot
            try
            {
                string recipient = GuiUtility.GetFormattedProgramNameEmailAddress(ei.ProgramName);

                //Set the reproduce steps
                ei.Steps = _steps.ReproduceSteps;

                Win32Mapi.Mapi mapi = new Win32Mapi.Mapi();
                mapi.AddRecip(string.Empty, ei.SupportEmail, false);

                mapi.Attach(ei.ScreenShot);
                mapi.Attach(ei.EventLogText);

                mapi.Send(recipient, ei.GetXMLMessage());

            }
            catch (Exception ex)
            {
                GuiException.HandleException(ex);
                return false;
            }
            return true;
        }

        private bool SendError(string email)
        {
            //Send an error report
            try
            {
                ErrorInformation.Send(email);
                return true;
            }
            catch { }

            if (email.Length > 10)
            {
                //Trim out some of the error report and try again
                return SendError(StringUtil.Left(email, email.Length - 10));
            }
            else
            {
                return false;
            }
        }

        private bool SendByWebRequest()
        {
            //Handle the manual email report
            try
            {
                //Build the content
                WebRequest request = WebRequest.Create(GenerateUrl());

                request.GetResponse().Dispose();
                return true;
            }
            catch (Exception ex)
            {
                GuiException.HandleException(ex);
                SendError(ei.GetManualEmailMessage());
                return false;
            }
        }

        private string GenerateUrl()
        {
            //Build up the content
            StringBuilder sb = new StringBuilder();

            sb.Append("http://www.support-site.example/emailme.aspx");

            sb.AppendFormat("?Email={0}", HttpUtility.UrlEncode(_steps.Email));
            sb.AppendFormat("&ProgramName={0}", HttpUtility.UrlEncode(ei.ProgramName));
            sb.AppendFormat("&Version={0}", HttpUtility.UrlEncode(ei.Version));
            sb.AppendFormat("&License={0}", HttpUtility.UrlEncode(ei.License));

            sb.AppendFormat("&Steps={0}", HttpUtility.UrlEncode(ei.Steps));
            sb.AppendFormat("&Message={0}", HttpUtility.UrlEncode(ei.GUIException.Message));

            return sb.ToString();
        }

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/KellermanSoftware-Common-WPF;component/errorwindow.xaml", System.UriKind.Relative);

            System.Windows.Application.LoadComponent(this, resourceLocater);
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {

            switch (connectionId)
            {
                case 1:
                    this.txtEmail = ((System.Windows.Controls.TextBox)(target));
                    return;
                case 2:
                    this.txtReproduceSteps = ((System.Windows.Controls.TextBox)(target));
                    return;
                case 3:
                    this.btnCopy = ((System.Windows.Controls.Button)(target));
                    this.btnCopy.Click += new System.Windows.RoutedEventHandler(this.CopyMessageClipboard);
                    return;
                case 4:
                    this.btnManualEmailMessage = ((System.Windows.Controls.Button)(target));
                    this.btnManualEmailMessage.Click += new System.Windows.RoutedEventHandler(this.ManualEmailMessage);
                    return;
                case 5:
                    this.btnExit = ((System.Windows.Controls.Button)(target));
                    this.btnExit.Click += new System.Windows.RoutedEventHandler(this.Exit);
                    return;
                case 6:
                    this.ExpanderMessage = ((System.Windows.Controls.Expander)(target));
                    return;
            }
            this._contentLoaded = true;
        }
    }
}
