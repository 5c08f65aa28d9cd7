using System.Diagnostics;
using System.IO;
using Installerific.Logic.BuildTasks.Chocolatey;

namespace Installerific.Logic
{
    /// <summary>
    /// Finds and installs Chocolatey, which the Chocolatey build runs.
    /// </summary>
    public class ChocolateyInstallLogic
    {
        /// <summary>
        /// Chocolatey's own install command, run by PowerShell in the elevated copy of this program.
        /// </summary>
        private const string InstallCommand =
            "[System.Net.ServicePointManager]::SecurityProtocol = 3072; iex ((New-Object System.Net.WebClient).DownloadString('https://community.chocolatey.org/install.ps1'))";

        public bool IsChocolateyInstalled()
        {
            return File.Exists(ChocolateyUtil.GetChocolateyExePath());
        }

        /// <summary>
        /// Installs Chocolatey and waits for it; true when choco.exe is there afterwards.
        /// </summary>
        public bool InstallChocolatey()
        {
            ProcessStartInfo startInfo = new ProcessStartInfo("powershell.exe",
                "-NoProfile -InputFormat None -ExecutionPolicy Bypass -Command \"" + InstallCommand + "\"")
            {
                UseShellExecute = false
            };
            using (Process process = Process.Start(startInfo))
            {
                process.WaitForExit();
            }

            return IsChocolateyInstalled();
        }
    }
}
