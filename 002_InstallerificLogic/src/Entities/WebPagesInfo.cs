/*
 * Holds a project's web page addresses and its source URL, and records through a dirty flag
 * whether any of them changed. Each setter calls ReplaceIfDiffers on the current value with the
 * new one, raises IsDirty when that returns true, and then always stores the new value. The flag
 * is only ever set to true here; clearing it is up to whoever owns the object.
 */
using System;
using Installerific.Logic.Services;

namespace Installerific.Logic.Entities
{
    /// <summary>
    /// Runtime serialization includes private fields, so the dirty flag is serialized along with
    /// the addresses.
    /// </summary>
    [Serializable]
    public class WebPagesInfo
    {
        bool _isDirty;
        private string _productWebPage;
        private string _supportWebPage;

        private string _buyNowWebPage;
        private string _helpWebPage;

        /// <summary>
        /// The public setter is the only way to reset the flag, since nothing in this class sets it
        /// back to false.
        /// </summary>
        public bool IsDirty { get { return _isDirty; } set { _isDirty = value; } }

        private string _faqWebPage;
        private string _forumsWebPage;
        private string _aboutWebPage;
        private string _projectSourceURL;


        /// <summary>
        /// The value is assigned even when ReplaceIfDiffers returns false, so the stored string
        /// always equals the last value set and only the flag depends on the comparison; every
        /// property below follows the same pattern.
        /// </summary>
        public string ProjectSourceURL { get { return _projectSourceURL; } set { if (_projectSourceURL.ReplaceIfDiffers(value)) { IsDirty = true; } _projectSourceURL = value; } }
        public string ProductWebPage { get { return _productWebPage; } set { if (_productWebPage.ReplaceIfDiffers(value)) { IsDirty = true; } _productWebPage = value; } }
        public string SupportWebPage { get { return _supportWebPage; } set { if (_supportWebPage.ReplaceIfDiffers(value)) { IsDirty = true; } _supportWebPage = value; } }
        public string BuyNowWebPage { get { return _buyNowWebPage; } set { if (_buyNowWebPage.ReplaceIfDiffers(value)) { IsDirty = true; } _buyNowWebPage = value; } }
        public string HelpWebPage { get { return _helpWebPage; } set { if (_helpWebPage.ReplaceIfDiffers(value)) { IsDirty = true; } _helpWebPage = value; } }
        public string FaqWebPage { get { return _faqWebPage; } set { if (_faqWebPage.ReplaceIfDiffers(value)) { IsDirty = true; } _faqWebPage = value; } }
        public string ForumsWebPage { get { return _forumsWebPage; } set { if (_forumsWebPage.ReplaceIfDiffers(value)) { IsDirty = true; } _forumsWebPage = value; } }
        public string AboutWebPage { get { return _aboutWebPage; } set { if (_aboutWebPage.ReplaceIfDiffers(value)) { IsDirty = true; } _aboutWebPage = value; } }
    }
}
