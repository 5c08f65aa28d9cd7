// Stand-in for the maker's KellermanSoftware.Licensing library (a licence service, not rebuilt): trial only.
// The first run on this account is kept in a per-user file; CheckLicense is true while TrialDays remain since then.
// No user name or key is ever accepted, so LicensedUser stays false.
using System;
using System.Globalization;
using System.IO;
using KellermanSoftware.Common;

namespace KellermanSoftware.Licensing
{
    public class LicensingLibrary : ILicenseInterface
    {
        private readonly string _productCode;
        private readonly string _productName;
        private readonly string _webSite;
        private string _userName;
        private string _license;

        public LicensingLibrary(string productCode, string productName, string webSite, string unused1, string unused2)
        {
            _productCode = productCode;
            _productName = productName;
            _webSite = webSite;
        }

        public int TrialDays { get; set; }

        public string UserName
        {
            set { _userName = value; }
        }

        public string License
        {
            set { _license = value; }
        }

        public bool LicensedUser
        {
            get { return false; }
        }

        public string AdditionalInfo { get; private set; }

        /// <summary>The per-user file holding the date of the first run.</summary>
        private string TrialFilePath
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    "KellermanSoftware", _productCode + ".trial");
            }
        }

        /// <summary>True while the trial runs; a key given through UserName/License is refused.</summary>
        public bool CheckLicense()
        {
            DateTime now = DateTime.UtcNow;
            DateTime firstRun = ReadFirstRun(now);
            int daysLeft = firstRun > now ? 0 : TrialDays - (int)(now - firstRun).TotalDays;
            bool inTrial = daysLeft > 0;

            string trialText = inTrial
                ? $"{_productName} trial: {daysLeft} of {TrialDays} days left."
                : $"The {TrialDays} day trial of {_productName} has expired. A license can be bought at {_webSite}";

            AdditionalInfo = string.IsNullOrEmpty(_userName) && string.IsNullOrEmpty(_license)
                ? trialText
                : $"The license key for '{_userName}' is not valid. {trialText}";
            return inTrial;
        }

        /// <summary>Reads the first-run date, writing today's on the very first run; a file that can't be parsed, read or written counts as expired.</summary>
        private DateTime ReadFirstRun(DateTime now)
        {
            string path = TrialFilePath;
            try
            {
                if (!File.Exists(path))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    File.WriteAllText(path, now.ToString("o", CultureInfo.InvariantCulture));
                    return now;
                }

                DateTime firstRun;
                return DateTime.TryParse(File.ReadAllText(path).Trim(), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out firstRun)
                    ? firstRun.ToUniversalTime()
                    : DateTime.MinValue;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                return DateTime.MinValue;
            }
        }
    }
}
