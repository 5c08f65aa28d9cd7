using System.ComponentModel;

namespace CyreVan
{
    /// <summary>
    /// The registration the user enters (user name and licence key, validated for the registration window)
    /// and the product's version and company contacts
    /// </summary>
    public sealed class RegistrationInfo : IDataErrorInfo, INotifyPropertyChanged
    {
        private readonly ChangeNotifier _notifier = new ChangeNotifier();
        private string _userName;
        private string _licenseKey;

        public string Version { get; set; }

        public string CompanySalesPhone { get; set; }

        public string CompanySupportEmail { get; set; }

        public string CompanyWebSite { get; set; }

        public string UserName
        {
            get { return _userName; }
            set
            {
                if (_userName != value)
                {
                    _userName = value;
                    _notifier.Raise(this, "UserName");
                }
            }
        }

        public string LicenseKey
        {
            get { return _licenseKey; }
            set
            {
                if (_licenseKey != value)
                {
                    _licenseKey = value;
                    _notifier.Raise(this, "LicenseKey");
                }
            }
        }

        /// <summary>
        /// True when the user name and the licence key pass their rules, whether or not errors are shown yet
        /// </summary>
        public bool IsValid
        {
            get { return Validate("UserName") == null && Validate("LicenseKey") == null; }
        }

        /// <summary>
        /// Required by the IDataErrorInfo interface
        /// </summary>
        public string Error
        {
            get { return null; }
        }

        /// <summary>
        /// Required by the IDataErrorInfo interface; no errors until validation is enabled
        /// </summary>
        public string this[string columnName]
        {
            get { return _notifier.ValidationEnabled ? Validate(columnName) : null; }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _notifier.PropertyChangedHandler += value; }
            remove { _notifier.PropertyChangedHandler -= value; }
        }

        /// <summary>
        /// Turns validation on and raises the changes again, so bound fields show their errors
        /// </summary>
        public void EnableValidation()
        {
            _notifier.ValidationEnabled = true;
            _notifier.Raise(this, "UserName");
            _notifier.Raise(this, "LicenseKey");
        }

        private string Validate(string columnName)
        {
            switch (columnName)
            {
                case "UserName":
                    if (string.IsNullOrWhiteSpace(_userName))
                        return "User name is required.";
                    break;

                case "LicenseKey":
                    if (string.IsNullOrWhiteSpace(_licenseKey))
                        return "License key is required.";
                    break;
            }

            return null;
        }

        /// <summary>
        /// Holds whether validation is on and the PropertyChanged handlers of a data class
        /// </summary>
        internal sealed class ChangeNotifier
        {
            internal bool ValidationEnabled;

            internal PropertyChangedEventHandler PropertyChangedHandler;

            internal void Raise(object sender, string propertyName)
            {
                if (PropertyChangedHandler != null)
                    PropertyChangedHandler(sender, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
