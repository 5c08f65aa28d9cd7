using System.Diagnostics;
using System.Reflection;
using System.Security.Principal;

namespace Installerific.Logic
{
    /// <summary>
    /// Runs this program again with administrator rights, for the steps that need them (installing Chocolatey).
    /// </summary>
    public class ElevatePermissionLogic
    {
        /// <summary>
        /// Starts this program elevated with the given arguments; the current process goes on.
        /// </summary>
        public void ElevateToAdminPermissions(string arguments)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo(Assembly.GetEntryAssembly().Location, arguments)
            {
                UseShellExecute = true,
                Verb = "runas"
            };
            Process.Start(startInfo);
        }

        public bool IsRunAsAdmin()
        {
            return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
        }
    }
}
