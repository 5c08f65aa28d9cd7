// Stand-in for the maker's KellermanSoftware.Common library: starting a process.
using System.Diagnostics;

namespace KellermanSoftware.Common
{
    public static partial class ProcessUtil
    {
        /// <summary>Starts a file (program, document or URL); when waiting, returns its exit code, else 0.</summary>
        public static int Shell(string file, string arguments, ProcessWindowStyle windowStyle, bool waitForExit)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo(file, arguments ?? string.Empty)
            {
                WindowStyle = windowStyle,
                UseShellExecute = true
            };
            using (Process process = Process.Start(startInfo))
            {
                if (!waitForExit || process == null)
                    return 0;
                process.WaitForExit();
                return process.ExitCode;
            }
        }
    }
}
