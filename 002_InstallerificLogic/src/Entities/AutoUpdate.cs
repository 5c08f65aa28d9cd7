/*
 * Serializable auto-update settings: a download URL and file version, a format version that each
 * new instance starts at "3.0", and a change flag.
 */
using System;

namespace Installerific.Logic.Entities
{
    [Serializable]
    public class AutoUpdate
    {
        public AutoUpdate()
        {
            InstallerificAutoUpdateFormatVersion = "3.0";
        }

        public string InstallerificAutoUpdateFormatVersion { get; set; }

        public string DownloadUrl { get; set; }

        public string FileVersion { get; set; }

        public bool IsDirty { get; set; }
    }
}
