/*
 * Edits the portable FTP and download settings of a ProjectInfo in place and checks them on
 * demand. The constructor calls _info.CopyFromWindowsToPortableFtp, then loads the controls while
 * IsLoading is set. After that, each control change runs FillInfo_Change, which writes every
 * control back into _info. Verify first runs the format checks on all fields. Only if they all
 * pass does it connect over FTP and look for the target directories, showing picOK on success.
 * Each error is shown next to its control through epValidation.
 */
using System;
using System.Security.Authentication;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Installerific.Logic;
using Installerific.Logic.Entities;
using KellermanSoftware.NetFtpLibrary;

// ReSharper disable once CheckNamespace
namespace KellermanSoftware.Installerific
{
    using Validation = KellermanSoftware.Common.Validation;

    public partial class frmPortableFtp : KryptonForm, ISubForm
    {
        /// <summary>
        /// The same ProjectInfo object the caller passed in, so every edit here is immediately
        /// visible to the caller.
        /// </summary>
        private readonly ProjectInfo _info;

        public frmPortableFtp(ProjectInfo info)
        {
            // Raised before InitializeComponent and the fill, because setting control text fires
            // TextChanged into FillInfo_Change. Without it, a half-filled form would be written
            // back over values in _info that had not been loaded yet.
            IsLoading = true;
            _info = info;
            InitializeComponent();

            // Runs before the fill, so the controls show PortableInfo as it stands after this
            // call.
            _info.CopyFromWindowsToPortableFtp();                
            FillFormFromInfo(_info);            
            IsLoading = false;
        }

        public void FillFormFromInfo(ProjectInfo info)
        {
            txtHost.Text = info.PortableInfo.FtpInfo.Host;
            txtUserName.Text = info.PortableInfo.FtpInfo.UserName;
            txtPassword.Text = info.PortableInfo.FtpInfo.Password;
            txtAutoUpdatePath.Text = info.PortableInfo.FtpInfo.AutoUpdateFtpPath;
            txtDownloadURL.Text = info.PortableInfo.PortableDownloadUrl;
            txtAutoUpdateURL.Text = info.PortableInfo.PortableAutoUpdateUrl;
            txtPortableAppPath.Text = info.PortableInfo.FtpInfo.AppFtpPath;
            chkEnableSSL.Checked = info.PortableInfo.FtpInfo.EnableSSL;            
            // Clearing first keeps repeated calls from adding the enum names twice. Setting Text
            // to the stored value's name, such as Tls12, selects the matching item.
            cboSslProtocol.Items.Clear();
            cboSslProtocol.Items.AddRange(Enum.GetNames(typeof(SslProtocols)));
            cboSslProtocol.Text = info.PortableInfo.FtpInfo.SslProtocol.ToString();
            cboSslProtocol.Enabled = chkEnableSSL.Checked;
        }

        /// <summary>
        /// Copies every control back into info, so each single change rewrites the whole set of
        /// portable FTP values.
        /// </summary>
        public void FillInfoFromForm(ProjectInfo info)
        {
            info.PortableInfo.FtpInfo.Host = txtHost.Text;
            info.PortableInfo.FtpInfo.UserName = txtUserName.Text;
            info.PortableInfo.FtpInfo.Password = txtPassword.Text;
            info.PortableInfo.FtpInfo.AutoUpdateFtpPath = txtAutoUpdatePath.Text;
            info.PortableInfo.PortableDownloadUrl = txtDownloadURL.Text;
            info.PortableInfo.PortableAutoUpdateUrl = txtAutoUpdateURL.Text;
            info.PortableInfo.FtpInfo.AppFtpPath = txtPortableAppPath.Text;
            info.PortableInfo.FtpInfo.EnableSSL = chkEnableSSL.Checked;
            // If the combo text is not a valid SslProtocols name (for example a half-typed "Tl"),
            // parsing fails and the previous protocol is kept.
            if (Enum.TryParse(cboSslProtocol.Text, out SslProtocols protocol))
                info.PortableInfo.FtpInfo.SslProtocol = protocol;

            //Save the actual windows values
            _info.CopyFromPortableToWindowsFtp();            
        }

        /// <summary>
        /// The null sender and args are fine because FillInfo_Change ignores both.
        /// </summary>
        private void chkEnableSSL_CheckedChanged(object sender, EventArgs e)
        {
            cboSslProtocol.Enabled = chkEnableSSL.Checked;
            FillInfo_Change(null, null);
        }

        public bool IsLoading { get; set; }
        /// <summary>
        /// Does nothing while IsLoading is true, so the form is only saved once loading has
        /// finished.
        /// </summary>
        public void FillInfo_Change(object sender, EventArgs e)
        {
            if (IsLoading)
                return;

            FillInfoFromForm(_info);
        }

        /// <summary>
        /// The five format checks put their call before "&amp;&amp; isValid", so each one runs and
        /// marks its own field even after an earlier one fails. The network checks use "isValid
        /// &amp;&amp;", so they run only when every format check passed. DirectoriesExist also runs
        /// only after TestConnection succeeds. For example, a blank host skips both network checks
        /// and keeps picOK hidden.
        /// </summary>
        private void btnVerify_Click(object sender, EventArgs e)
        {
            bool isValid = true;


            isValid = ValidateRequiredFields() && isValid;
            isValid = ValidatePortableAppFtp() && isValid;
            isValid = ValidatePortableAppUrl() && isValid;

            isValid = ValidateAutoUpdateFtp() && isValid;
            isValid = ValidateAutoUpdateUrl() && isValid;

            isValid = isValid && TestConnection();
            isValid = isValid && DirectoriesExist();

            picOK.Visible = isValid;
        }

        /// <summary>
        /// Clears this field's old error first, so a corrected URL loses its stale message.
        /// </summary>
        private bool ValidateAutoUpdateUrl()
        {
            epValidation.SetError(txtAutoUpdateURL, String.Empty);

            if (string.IsNullOrEmpty(txtAutoUpdateURL.Text))
            {
                epValidation.SetError(txtAutoUpdateURL, "URL cannot be blank if you wish to Auto Update");
                return false;    
            }

            if (!Validation.IsValidURL(txtAutoUpdateURL.Text))
            {
                epValidation.SetError(txtAutoUpdateURL, "Invalid URL");
                return false;                
            }

            return true;
        }

        /// <summary>
        /// This check clears no error itself; RequiredTextbox, called earlier in Verify, clears it
        /// for non-empty text. An empty path gives LastIndexOf -1, so this path message replaces
        /// the required message. Only the presence of a slash is checked, and EndsWith is
        /// case-sensitive, so "App.PAF.ZIP" fails.
        /// </summary>
        private bool ValidatePortableAppFtp()
        {
            if (txtPortableAppPath.Text.LastIndexOf("/", StringComparison.Ordinal) < 0)
            {
                epValidation.SetError(txtPortableAppPath, "Path not specified correctly.  Example:  /downloads/MyPortableApp.paf.zip");
                return false;
            }

            if (!txtPortableAppPath.Text.EndsWith(".paf.zip"))
            {
                epValidation.SetError(txtPortableAppPath, "The path must end with .paf.zip  Example:  /downloads/MyPortableApp.paf.zip");
                return false;
            }

            return true;
        }

        private bool ValidatePortableAppUrl()
        {
            epValidation.SetError(txtDownloadURL, String.Empty);

            if (string.IsNullOrEmpty(txtDownloadURL.Text))
            {
                epValidation.SetError(txtDownloadURL, "URL cannot be blank if you wish to Auto Update");
                return false;
            }

            if (!Validation.IsValidURL(txtDownloadURL.Text))
            {
                epValidation.SetError(txtDownloadURL, "Invalid URL");
                return false;
            }

            if (!txtDownloadURL.Text.EndsWith(".paf.zip"))
            {
                epValidation.SetError(txtDownloadURL, "URL must end with .paf.zip");
                return false;
            }

            return true;
        }

        private bool ValidateAutoUpdateFtp()
        {
            if (txtAutoUpdatePath.Text.LastIndexOf("/", StringComparison.Ordinal) < 0)
            {
                epValidation.SetError(txtAutoUpdatePath, "Path not specified correctly.  Example:  /downloads/MyPortableAppAutoUpdate.txt");
                return false;
            }

            if (!txtAutoUpdatePath.Text.EndsWith(".txt"))
            {
                epValidation.SetError(txtAutoUpdatePath, "The path must end with .txt  Example:  /downloads/MyPortableAppAutoUpdate.txt");
                return false;
            }

            return true;
        }

        /// <summary>
        /// The directory is the text before the last slash, so "/downloads/App.paf.zip" checks
        /// "/downloads". Substring relies on Verify's format checks having found a slash. An
        /// exception here, including one from Substring, is shown on btnVerify. Both paths are
        /// checked before returning, so both can be marked. The finally block disconnects on
        /// success and on failure alike.
        /// </summary>
        private bool DirectoriesExist()
        {
            bool result = true;

            FTP ftpLibrary = LibraryFactory.Ftp;            
            epValidation.SetError(btnVerify, String.Empty);
            ftpLibrary.HostAddress = txtHost.Text;
            ftpLibrary.UserName = txtUserName.Text;
            ftpLibrary.Password = txtPassword.Text;            

            try
            {
                ftpLibrary.Connect();
                int i = txtPortableAppPath.Text.LastIndexOf("/", StringComparison.Ordinal);
                string directoryToCheck = txtPortableAppPath.Text.Substring(0, i);
                ftpLibrary.GetDirectoryListing();
                if (!ftpLibrary.DirectoryExists(directoryToCheck))
                {
                    epValidation.SetError(txtPortableAppPath, "The FTP directory does not exist: " + directoryToCheck);
                    result = false;
                }

                i = txtAutoUpdatePath.Text.LastIndexOf("/", StringComparison.Ordinal);
                directoryToCheck = txtAutoUpdatePath.Text.Substring(0, i);
                if (!ftpLibrary.DirectoryExists(directoryToCheck))
                {
                    epValidation.SetError(txtAutoUpdatePath, "The FTP directory does not exist: " + directoryToCheck);
                    result = false;
                }

                return result;
            }
            catch (Exception ex)
            {
                epValidation.SetError(btnVerify, ex.Message);
                return false;
            }
            finally
            {
                ftpLibrary.Disconnect();
            }
        }

        /// <summary>
        /// Success means only that Connect did not throw. The exception message is shown beside the
        /// Verify button.
        /// </summary>
        private bool TestConnection()
        {
            FTP ftpLibrary = LibraryFactory.Ftp;
            epValidation.SetError(btnVerify, String.Empty);
            ftpLibrary.HostAddress = txtHost.Text;
            ftpLibrary.UserName = txtUserName.Text;
            ftpLibrary.Password = txtPassword.Text;

            try
            {
                ftpLibrary.Connect();
                return true;
            }
            catch (Exception ex)
            {
                epValidation.SetError(btnVerify, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Same accumulate pattern as Verify, so every empty box gets its own marker.
        /// </summary>
        private bool ValidateRequiredFields()
        {
            bool isValid = true;

            isValid = RequiredTextbox(txtHost) && isValid;
            isValid = RequiredTextbox(txtUserName) && isValid;
            isValid = RequiredTextbox(txtPassword) && isValid;            
            isValid = RequiredTextbox(txtPortableAppPath) && isValid;
            isValid = RequiredTextbox(txtAutoUpdatePath) && isValid;

            return isValid;
        }

        /// <summary>
        /// Only null or empty text fails, so a single space passes.
        /// </summary>
        private bool RequiredTextbox(KryptonTextBox txt)
        {
            if (string.IsNullOrEmpty(txt.Text))
            {
                epValidation.SetError(txt, "This field is required");
                return false;
            }

            epValidation.SetError(txt, String.Empty);
            return true;
        }

        /// <summary>
        /// Turns "\downloads\App.paf.zip" into "/downloads/App.paf.zip", so the slash checks and
        /// directory extraction work. Setting Text fires TextChanged, which saves the converted
        /// value.
        /// </summary>
        private void txtPortableAppPath_Leave(object sender, EventArgs e)
        {
            txtPortableAppPath.Text = txtPortableAppPath.Text.Replace("\\", "/");
        }

        private void txtAutoUpdatePath_Leave(object sender, EventArgs e)
        {
            txtAutoUpdatePath.Text = txtAutoUpdatePath.Text.Replace("\\", "/");
        }

        /// <summary>
        /// Reads the host from PortableInfo, which TextChanged already updated while the user
        /// typed. It fills the Windows host only when that host is still null or empty.
        /// </summary>
        private void txtHost_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_info.WindowsInfo.FtpInfo.Host))
            {
                _info.WindowsInfo.FtpInfo.Host = _info.PortableInfo.FtpInfo.Host;
            }
        }
    }
}
