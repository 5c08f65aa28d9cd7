/*
 * Edits the Windows install's FTP host, credentials, SSL choice and .json upload path, and keeps
 * the portable FTP settings in step with them. The constructor seeds the Windows settings from the
 * portable ones and fills the controls while IsLoading is raised. After that, every change event
 * writes all controls back into _info and copies the result to the portable settings. Verify
 * checks the required fields and the path's shape, then connects through LibraryFactory.Ftp to
 * confirm that the path's folder exists, and shows the tick only when everything passes.
 */
using System;
using System.Security.Authentication;
using ComponentFactory.Krypton.Toolkit;
using Installerific.Logic.Entities;
using KellermanSoftware.NetFtpLibrary;

// ReSharper disable once CheckNamespace
namespace KellermanSoftware.Installerific
{
    /// <summary>
    /// FTP settings of the Windows install: the build uploads the install's .json file to the app path.
    /// The portable settings on the same host share user, password and SSL with these.
    /// </summary>
    public partial class frmWindowsFtp : KryptonForm, ISubForm
    {
        private readonly ProjectInfo _info;

        public frmWindowsFtp(ProjectInfo info)
        {
            // Raised before filling, so that the TextChanged and SelectedIndexChanged events wired
            // to FillInfo_Change don't push half-filled settings into _info and on to the portable
            // settings.
            IsLoading = true;
            _info = info;
            InitializeComponent();

            // The Windows settings are seeded from the portable settings before they are shown.
            _info.CopyFromPortableToWindowsFtp();
            FillFormFromInfo(_info);
            IsLoading = false;
        }

        public bool IsLoading { get; set; }

        public void FillFormFromInfo(ProjectInfo info)
        {
            txtHost.Text = info.WindowsInfo.FtpInfo.Host;
            txtUserName.Text = info.WindowsInfo.FtpInfo.UserName;
            txtPassword.Text = info.WindowsInfo.FtpInfo.Password;
            txtWindowsAppPath.Text = info.WindowsInfo.FtpInfo.AppFtpPath;
            chkEnableSSL.Checked = info.WindowsInfo.FtpInfo.EnableSSL;
            // Cleared first because this method can run again, so the enum names are never listed
            // twice; setting Text then selects the entry named after the stored protocol.
            cboSslProtocol.Items.Clear();
            cboSslProtocol.Items.AddRange(Enum.GetNames(typeof(SslProtocols)));
            cboSslProtocol.Text = info.WindowsInfo.FtpInfo.SslProtocol.ToString();
            cboSslProtocol.Enabled = chkEnableSSL.Checked;
        }

        public void FillInfoFromForm(ProjectInfo info)
        {
            info.WindowsInfo.FtpInfo.Host = txtHost.Text;
            info.WindowsInfo.FtpInfo.UserName = txtUserName.Text;
            info.WindowsInfo.FtpInfo.Password = txtPassword.Text;
            info.WindowsInfo.FtpInfo.AppFtpPath = txtWindowsAppPath.Text;
            info.WindowsInfo.FtpInfo.EnableSSL = chkEnableSSL.Checked;
            // When the combo text is not an SslProtocols name, for example when nothing is
            // selected, the stored protocol is kept.
            if (Enum.TryParse(cboSslProtocol.Text, out SslProtocols protocol))
                info.WindowsInfo.FtpInfo.SslProtocol = protocol;

            //Save the actual portable values
            _info.CopyFromWindowsToPortableFtp();
        }

        private void chkEnableSSL_CheckedChanged(object sender, EventArgs e)
        {
            // The protocol can only be picked while SSL is on.
            cboSslProtocol.Enabled = chkEnableSSL.Checked;
            FillInfo_Change(sender, e);
        }

        public void FillInfo_Change(object sender, EventArgs e)
        {
            if (IsLoading)
                return;

            FillInfoFromForm(_info);
        }

        /// <summary>
        /// Checks the fields, then connects the way the build does (SSL included) and looks for the
        /// folder of the app path.
        /// </summary>
        private void btnVerify_Click(object sender, EventArgs e)
        {
            // Each check is called before && so that it always runs, and every empty box gets its
            // marker at once; for example, an empty host and an empty password both show an error.
            bool isValid = RequiredTextbox(txtHost);
            isValid = RequiredTextbox(txtUserName) && isValid;
            isValid = RequiredTextbox(txtPassword) && isValid;
            // The path's shape is checked only when the path is non-empty, so an empty path shows
            // only the required error.
            isValid = RequiredTextbox(txtWindowsAppPath) && ValidateWindowsAppFtp() && isValid;

            // The server is contacted only after every local check passes, and any failure leaves
            // the tick hidden.
            picOK.Visible = isValid && DirectoryExists();
        }

        private bool ValidateWindowsAppFtp()
        {
            // The path needs a slash because DirectoryExists cuts the folder off at the last one;
            // for example, "MyApp.json" fails here.
            if (txtWindowsAppPath.Text.LastIndexOf("/", StringComparison.Ordinal) < 0)
            {
                epValidation.SetError(txtWindowsAppPath, "Path not specified correctly.  Example:  /downloads/MyApp.json");
                return false;
            }

            // This comparison is case-sensitive, so ".JSON" fails.
            if (!txtWindowsAppPath.Text.EndsWith(".json"))
            {
                epValidation.SetError(txtWindowsAppPath, "The path must end with .json  Example:  /downloads/MyApp.json");
                return false;
            }

            return true;
        }

        private bool DirectoryExists()
        {
            FTP ftpLibrary = LibraryFactory.Ftp;
            epValidation.SetError(btnVerify, String.Empty);
            ftpLibrary.HostAddress = txtHost.Text;
            ftpLibrary.UserName = txtUserName.Text;
            ftpLibrary.Password = txtPassword.Text;
            ftpLibrary.EnableSSL = chkEnableSSL.Checked;

            try
            {
                ftpLibrary.Connect();
                // The folder is everything before the last slash; for example,
                // "/downloads/MyApp.json" gives "/downloads".
                string directoryToCheck = txtWindowsAppPath.Text.Substring(0, txtWindowsAppPath.Text.LastIndexOf("/", StringComparison.Ordinal));
                if (!ftpLibrary.DirectoryExists(directoryToCheck))
                {
                    epValidation.SetError(txtWindowsAppPath, "The FTP directory does not exist: " + directoryToCheck);
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any exception from connecting or checking is shown on the Verify button and
                // counts as a failed check, instead of escaping the click.
                epValidation.SetError(btnVerify, ex.Message);
                return false;
            }
            finally
            {
                // Runs after every outcome, including the returns inside try.
                ftpLibrary.Disconnect();
            }
        }

        private bool RequiredTextbox(KryptonTextBox txt)
        {
            epValidation.SetError(txt, string.IsNullOrEmpty(txt.Text) ? "This field is required" : String.Empty);
            return !string.IsNullOrEmpty(txt.Text);
        }

        private void txtWindowsAppPath_Leave(object sender, EventArgs e)
        {
            // Typed backslashes become slashes on leaving the box, so "\downloads\MyApp.json"
            // becomes "/downloads/MyApp.json" and passes the slash check.
            txtWindowsAppPath.Text = txtWindowsAppPath.Text.Replace("\\", "/");
        }

        /// <summary>
        /// The Windows host is copied into the portable settings only when no portable host has been set yet.
        /// </summary>
        private void txtHost_Leave(object sender, EventArgs e)
        {
            // The Windows host is read from _info, which FillInfo_Change has already updated from
            // the box.
            if (string.IsNullOrEmpty(_info.PortableInfo.FtpInfo.Host))
            {
                _info.PortableInfo.FtpInfo.Host = _info.WindowsInfo.FtpInfo.Host;
            }
        }
    }
}
