using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using KellermanSoftware.Common;

namespace Installerific.Logic
{
    /// <summary>Extension methods of the build tasks: paths, checks and the fluent set-up of a process.</summary>
    public static class LogicExtensions
    {
        public static string Combine(this string path, string part)
        {
            return Path.Combine(path, part);
        }

        public static string CombinePath(this string path, params string[] parts)
        {
            return Path.Combine(new[] { path }.Concat(parts).ToArray());
        }

        public static bool CheckIfDirectoryExists(this string path)
        {
            return Directory.Exists(path);
        }

        public static bool CheckIfFileExists(this string path)
        {
            return File.Exists(path);
        }

        /// <summary>Replaces the value between the start tag and the end tag that follows it.</summary>
        public static string ReplaceTagValue(this string text, string startTag, string endTag, string value)
        {
            return StringUtil.ReplaceTagValue(text, startTag, endTag, value);
        }

        public static bool IsValidVersion(this string version)
        {
            return Validation.IsValidVersion(version);
        }

        [System.Security.SecuritySafeCritical]
        internal static string LogicFormat(this Type type, int offset, int key)
        {
            // The string table this accessor reads is not part of the sources.
            return null;
        }

        [System.Security.SecuritySafeCritical]
        internal static string LogicFormat(this string text, int offset, int key)
        {
            // The string table this accessor reads is not part of the sources.
            return null;
        }

        /// <summary>Captures the standard output and error, to be read by <see cref="Start(Process, out string)"/>.</summary>
        public static Process RedirectCommandOutput(this Process process)
        {
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardError = true;
            return process;
        }

        public static Process ShowProcessWindow(this Process process, bool show)
        {
            process.StartInfo.WindowStyle = show ? ProcessWindowStyle.Normal : ProcessWindowStyle.Hidden;
            return process;
        }

        public static Process CreateProcessWindow(this Process process, bool create)
        {
            process.StartInfo.CreateNoWindow = !create;
            return process;
        }

        public static Process SetArguments(this Process process, string arguments)
        {
            process.StartInfo.Arguments = arguments;
            return process;
        }

        /// <summary>Asks for elevation; Windows only honours it for a process started through the shell.</summary>
        public static Process RunAsAdmin(this Process process)
        {
            process.StartInfo.Verb = "runas";
            return process;
        }

        /// <summary>Starts the process and waits for it to end; <paramref name="output"/> gets what it wrote.</summary>
        public static Process Start(this Process process, out string output)
        {
            process.Start();
            Task<string> error = process.StartInfo.RedirectStandardError ? process.StandardError.ReadToEndAsync() : Task.FromResult(string.Empty);
            output = process.StartInfo.RedirectStandardOutput ? process.StandardOutput.ReadToEnd() : string.Empty;
            process.WaitForExit();
            output += error.Result;
            return process;
        }
    }
}
