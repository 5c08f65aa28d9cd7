using System;
using System.Web;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Security.Policy;
using System.Net.Mail;

using KellermanSoftware.Common;

namespace CyreVan
{
    public sealed class AboutSettings
    {
        #region Private Fields

        /// <summary>
        /// Created with the object so the pass-through properties always have an instance to read
        /// and write.
        /// </summary>
        private RegistrationInfo _registrationInfo = new RegistrationInfo();

        private string _programName = null;

        private string _companyName = null;

        private string _salesEmail = null;

        private string _licenseStatus = null;
        #endregion

        #region Public Properties

        public string ProgramName
        {
            get { return _programName; }
            set { _programName = value; }
        }

        public string Version
        {
            get { return _registrationInfo.Version; }
            set { _registrationInfo.Version = value; }
        }

        public string CompanyName
        {
            get { return _companyName; }
            set { _companyName = value; }
        }

        public string SalesEmail
        {
            get { return _salesEmail; }
            set { _salesEmail = value; }
        }

        public string SalesPhone
        {
            get { return _registrationInfo.CompanySalesPhone; }
            set { _registrationInfo.CompanySalesPhone = value; }
        }

        public string SupportEmail
        {
            get { return _registrationInfo.CompanySupportEmail; }
            set { _registrationInfo.CompanySupportEmail = value; }
        }

        public string WebSite
        {
            get { return _registrationInfo.CompanyWebSite; }
            set { _registrationInfo.CompanyWebSite = value; }
        }

        public string LicenseStatus
        {
            get { return _licenseStatus; }
            set { _licenseStatus = value; }
        }

        public Uri SalesEmailUri
        {
            get { return new Uri(String.Format("mailto:{0}", SalesEmail)); }
        }

        public Uri SupportEmailUri
        {
            // Same pattern as SalesEmailUri, but over the SupportEmail value held in
            // RegistrationInfo.
            get { return new Uri(String.Format("mailto:{0}", SupportEmail)); }
        }

        public string Copyright
        {
            // Takes the year from the local clock at each read, then appends CompanyName.
            get { return String.Format("Copyright © {0} {1}.  All rights reserved.", DateTime.Now.Year.ToString(), CompanyName); }
        }
        #endregion
    }
}
