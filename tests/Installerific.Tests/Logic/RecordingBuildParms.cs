using System;
using System.Collections.Generic;
using System.IO;
using Installerific.Logic;

namespace Installerific.Tests.Logic
{
    /// <summary>
    /// IBuildParms that keeps what the logic logs, as the progress dialog shows it.
    /// </summary>
    public class RecordingBuildParms : IBuildParms
    {
        public List<string> Messages { get; } = new List<string>();

        public bool Canceled { get; set; }
        public string Results { get; set; }
        public Exception LastException { get; set; }
        public bool ShouldUpdateFileVersion { get; set; }
        public bool SkipCopyBaseInstallerificInstall { get; set; }
        public string OverrideBaseInstallDirectory { get; set; }

        public void LogMessage(string message)
        {
            Messages.Add(message);
        }

        public void UpdateProgress()
        {
        }

        /// <summary>
        /// A new empty folder under the temp directory
        /// </summary>
        public static string NewTempDirectory()
        {
            string directory = Path.Combine(Path.GetTempPath(), "InstallerificTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(directory);
            return directory;
        }
    }
}
