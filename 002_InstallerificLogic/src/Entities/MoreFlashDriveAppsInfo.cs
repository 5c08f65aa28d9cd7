/*
 * Holds the API endpoint, account credentials and download link used for publishing. Any setter
 * that receives a value different from the current one raises IsDirty.
 */
namespace Installerific.Logic.Entities
{
    using System;

    /// <summary>
    /// Model for the more flash drive apps publishing info
    /// </summary>
    [Serializable]
    public class MoreFlashDriveAppsInfo
    {
        public MoreFlashDriveAppsInfo()
        {
            // All four string properties start null, and IsDirty is already false by default, so
            // this assignment does not change the initial state.
            IsDirty = false;
        }

        /// <summary>
        /// Only the setters raise this flag and nothing here lowers it, so clearing it is left to
        /// code that assigns the property directly.
        /// </summary>
        public bool IsDirty { get; set; }

        private string _apiURL;
        public string ApiURL
        {
            get { return _apiURL; }
            set
            {
                // Strings are compared by value, so null and an empty string count as different.
                // Reassigning an equal value leaves IsDirty as it was.
                if (_apiURL != value)
                    IsDirty = true;
                _apiURL = value;
            }
        }

        private string _userName;
        public string UserName
        {
            get { return _userName; }
            set
            {
                if (_userName != value)
                    IsDirty = true;
                _userName = value;
            }
        }

        private string _password;
        public string Password
        {
            get { return _password; }
            set
            {
                if (_password != value)
                    IsDirty = true;
                _password = value;
            }
        }

        private string _downloadURL;
        public string DownloadURL
        {
            get { return _downloadURL; }
            set
            {
                if (_downloadURL != value)
                    IsDirty = true;
                _downloadURL = value;
            }
        }
    }
}
