/*
 * Holds the connection settings and remote publish paths for one FTP target, and records whether
 * any of them changed. Every setter compares the incoming value with the stored field and sets
 * IsDirty only when they differ, then stores the value either way. Nothing in the class clears the
 * flag, so a caller that saves the settings must set IsDirty back to false itself. Being
 * Serializable, the class has all its fields copied by binary serialization, including the dirty
 * flag.
 */
using System;
using System.Security.Authentication;

namespace Installerific.Logic.Entities
{
    /// <summary>
    /// The FTP site to where we update this project.
    /// </summary>
    [Serializable]
    public class FTPInfo
    {
        private string _host;
        private string _userName;
        private string _password;
        private string _portableAppFtpPath;
        private string _portableAutoUpdateFtpPath;
        private bool _enableSsl;
        private SslProtocols _sslProtocol;


        /// <summary>
        /// True if any of the FTP settings changed
        /// </summary>
        public bool IsDirty { get; set; }

        /// <summary>
        /// The protocol to use for the SSL connection
        /// </summary>
        public SslProtocols SslProtocol
        {
            get { return _sslProtocol; }
            set
            {
                // Assigning the same protocol again leaves IsDirty untouched. The flag is only
                // ever raised here, never lowered, so changing a value and then changing it back
                // still leaves it set.
                if (_sslProtocol != value)
                    IsDirty = true;

                _sslProtocol = value;
            }
        }

        /// <summary>
        /// Enable an SSL connection to the FTP server
        /// </summary>
        public bool EnableSSL
        {
            get { return _enableSsl; }
            set
            {
                if (_enableSsl != value)
                    IsDirty = true;

                _enableSsl = value;
            }
        }

        /// <summary>
        /// The FTP host.
        /// </summary>
        public string Host
        {
            get { return _host; }
            set
            {
                // String != compares by value and ordinally, so a change in case alone, such as
                // "ftp.a" to "FTP.a", marks the settings dirty, while assigning null over null
                // does not.
                if (value != _host)
                    IsDirty = true;

                _host = value;
            }
        }

        /// <summary>
        /// The FTP user name
        /// </summary>
        public string UserName
        {
            get { return _userName; }
            set
            {
                if (value != _userName)
                    IsDirty = true;

                _userName = value;
            }
        }

        /// <summary>
        /// The FTP password
        /// </summary>
        public string Password
        {
            get { return _password; }
            set
            {
                if (value != _password)
                    IsDirty = true;

                _password = value;
            }
        }

        /// <summary>
        /// Where to publish the portable install.
        /// </summary>
        public string AppFtpPath
        {
            get { return _portableAppFtpPath; }
            set
            {
                if (value != _portableAppFtpPath)
                    IsDirty = true;

                _portableAppFtpPath = value;
            }
        }

        /// <summary>
        /// Where to publish the auto update files.
        /// </summary>
        public string AutoUpdateFtpPath
        {
            get { return _portableAutoUpdateFtpPath; }
            set
            {
                if (value != _portableAutoUpdateFtpPath)
                    IsDirty = true;

                _portableAutoUpdateFtpPath = value;
            }
        }

        /// <summary>
        /// Empty constructor.
        /// </summary>
        public FTPInfo()
        {
            // Defaults are written to the fields directly rather than through the setters, so a
            // new instance starts with SSL off, SslProtocols.Default as the protocol, and IsDirty
            // false.
            _enableSsl = false;
            _sslProtocol = SslProtocols.Default;
        }


    }
}
