/*
 * Holds a project's license settings and tracks whether any of them has changed. Each setter
 * compares the incoming value with its backing field and sets IsDirty only when the value really
 * differs. Apart from the constructor, nothing in the class lowers the flag, so callers must clear
 * it themselves, for example after saving.
 */
namespace Installerific.Logic.Entities
{
    using System;

    /// <summary>
    /// Model for the license info
    /// </summary>
    [Serializable]
    public class LicenseInfo
    {
        public LicenseInfo()
        {
            Shareable = true;
            LicenseType = "GPL";
            CommercialUse = true;
            // This reset must come last. The assignments above run through the setters, and each
            // one changes its field: Shareable goes from false to true, LicenseType from null to
            // "GPL", and CommercialUse from false to true. Without the reset, a new object would
            // report itself dirty.
            IsDirty = false;
        }

        public bool IsDirty { get; set; }

        private string _licenseAgreement;
        public string LicenseAgreement
        {
            get { return _licenseAgreement; }
            set
            {
                // The string != operator compares by value and is case-sensitive, so a change
                // between null and an empty string marks the object dirty. Assigning an equal
                // string still stores it but leaves IsDirty unchanged.
                if (_licenseAgreement != value)
                    IsDirty = true;
                _licenseAgreement = value;
            }
        }

        private string _licenseURL;
        public string LicenseURL
        {
            get { return _licenseURL; }
            set
            {
                if (_licenseURL != value)
                    IsDirty = true;
                _licenseURL = value;
            }
        }

        private string _copyright;
        public string Copyright
        {
            get { return _copyright; }
            set
            {
                if (_copyright != value)
                    IsDirty = true;
                _copyright = value;
            }
        }

        private string _licenseType;
        public string LicenseType
        {
            get { return _licenseType; }
            set
            {
                if (_licenseType != value)
                    IsDirty = true;
                _licenseType = value;
            }
        }


        private bool _shareable;
        public bool Shareable
        {
            get { return _shareable; }
            set
            {
                // Bool setters store the value only when it differs, which has the same result as
                // the unconditional store in the string setters.
                if (_shareable != value)
                {
                    IsDirty = true;
                    _shareable = value;
                }
            }
        }

        private bool _commercialUse;
        public bool CommercialUse
        {
            get { return _commercialUse; }
            set
            {
                if (_commercialUse != value)
                {
                    IsDirty = true;
                    _commercialUse = value;
                }
            }
        }

        /// <summary>
        /// The constructor does not set this one, so it starts false without marking the object
        /// dirty.
        /// </summary>
        private bool _requireLicenseAcceptance;
        public bool RequireLicenseAcceptance
        {
            get { return _requireLicenseAcceptance; }
            set
            {
                if (_requireLicenseAcceptance != value)
                {
                    IsDirty = true;
                    _requireLicenseAcceptance = value;
                }
            }
        }
    }

}
