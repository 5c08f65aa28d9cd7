using System;
using System.Collections.Generic;
using System.IO;
using KellermanSoftware.NetFtpLibrary;

namespace Installerific.Logic
{
    /// <summary>
    /// Default names and values of a project: the key of the saved passwords, the tags read from a product's web page,
    /// the media file names and the licence types.
    /// </summary>
    public static class Defaults
    {
        /// <summary>RC4 key of the FTP, signing and MoreFlashDriveApps credentials in the saved project.</summary>
        public const string Key = "Installerific.ProjectInfo";

        public const string TitleStartTag = "<title>";
        public const string TitleEndTag = "</title>";

        /// <summary>The first paragraph of the product's web page is taken as its description.</summary>
        public const string DescriptionStartTag = "<p>";
        public const string DescriptionEndTag = "</p>";

        /// <summary>The Chocolatey id is the product name with spaces as dashes, other invalid characters removed, in lower case.</summary>
        public const string ChocolateyIdSearch = " ";
        public const string ChocolateyIdReplacement = "-";
        public const string ChocolateyIdInvalidCharacters = "[^A-Za-z0-9.-]";

        /// <summary>"English (United States)" gives "English".</summary>
        public const string LanguageSeparator = "(";

        public const string ApplicationIcon = "appicon.ico";
        public const string SmallBitmap16 = "appicon_16.png";
        public const string SmallBitmap32 = "appicon_32.png";
        public const string LargeBitmap48 = "appicon_48.png";
        public const string LargeBitmap128 = "appicon_128.png";
        public const string LargeBitmap256 = "appicon_256.png";

        /// <summary>The base install project beside the program, copied for the installer and the uninstaller.</summary>
        public static string GetBaseInstallFolder()
        {
            return Path.Combine(Environment.CurrentDirectory, "BaseInstall");
        }

        /// <summary>The licence types offered on the licensing page.</summary>
        public static IEnumerable<string> LicenseTypes()
        {
            return new[] { "GPL", "LGPL", "MIT", "Apache", "BSD", "Open Source", "Freeware", "Shareware", "Commercial" };
        }

        [System.Security.SecuritySafeCritical]
        internal static string Ⴍ(object value, long index, int offset, int key)
        {
            // The string table this accessor reads is not part of the sources.
            return null;
        }

        [System.Security.SecuritySafeCritical]
        internal static string ReadAllText<T>(T path, int selector, int key) where T : class
        {
            if ((selector ^ key) - 127 != 0)
            {
                return null;
            }

            return File.ReadAllText((string)(object)path);
        }

        [System.Security.SecuritySafeCritical]
        internal static void SetEnableSsl<T>(T ftp, bool value, char selector, int key) where T : FTP
        {
            if ((selector ^ key) - 37 == 0)
            {
                ftp.EnableSSL = value;
            }
        }
    }
}
