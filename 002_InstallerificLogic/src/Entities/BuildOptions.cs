/*
 * Serializable build settings: an install GUID and a digital-signing key and password, with a
 * public IsDirty flag. Each setter raises IsDirty only when the new value differs from the stored
 * one, so callers can check the flag to see whether anything was edited.
 */
using System;

namespace Installerific.Logic.Entities
{
    /// <summary>
    /// Settings that are used when use does Build Project
    /// </summary>
    [Serializable]
    public class BuildOptions
    {
        public BuildOptions()
        {
            IsDirty = false;
            // IsDirty is cleared first, and the fresh GUID is then assigned through the
            // InstallGuid property rather than the field, so it passes through the setter's change
            // check.
            InstallGuid = Guid.NewGuid();
        }

        /// <summary>
        /// To tell if there is a change
        /// </summary>
        public bool IsDirty { get; set; }

        private Guid _installGuid;

        /// <summary>
        /// This is a GUID that is unique to each application builder so it can be used in registry that is unique to a single customer
        /// </summary>
        public Guid InstallGuid
        {
            get { return _installGuid; }
            set
            {
                // Setters only ever set IsDirty to true, and assigning the value already held
                // leaves the flag as it was.
                if (_installGuid != value)
                    IsDirty = true;
                _installGuid = value;
            }
        }

        private string _digitalSigningKey;
        /// <summary>
        /// Digital signing key
        /// </summary>
        public string DigitalSigningKey
        {
            get { return _digitalSigningKey; }
            set
            {
                // String != compares contents ordinally, so a change in letter case alone marks
                // the options dirty.
                if (_digitalSigningKey != value)
                    IsDirty = true;
                _digitalSigningKey = value;
            }
        }

        private string _digitalSigningPassword;
        /// <summary>
        /// Digital signing password
        /// </summary>
        public string DigitalSigningPassword
        {
            get { return _digitalSigningPassword; }
            set
            {
                if (_digitalSigningPassword != value)
                    IsDirty = true;
                _digitalSigningPassword = value;
            }
        }
    }
}
