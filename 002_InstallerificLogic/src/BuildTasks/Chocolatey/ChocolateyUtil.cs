/*
 * Supplies helpers for building Chocolatey packages. They locate the package folder under a
 * project, creating it when needed, and locate choco.exe from the environment. They run an
 * executable and turn a nonzero exit code into an exception carrying its captured output, and they
 * normalize tag lists into the space-separated form Chocolatey expects.
 */
namespace Installerific.Logic.BuildTasks.Chocolatey
{
    #region Usings
    using System;
    using System.Diagnostics;
    using Installerific.Logic.BuildTasks.CommonTasks;
    using Installerific.Logic.BuildTasks.WindowsInstall;
    using Installerific.Logic.Entities;
    using System.IO;
    using Installerific.Logic.BuildTasks.Portable;
    #endregion

    public static class ChocolateyUtil
    {
        #region Public Methods
        /// <summary>
        /// Returns the NugetPackages\Chocolatey folder under the project directory, creating it
        /// first when absent so callers can write into it straight away.
        /// </summary>
        public static string GetNuSpecPath(ProjectInfo info)
        {
            var chocolateyNuSpecFilePath = info.ProjectDirectory.CombinePath("NugetPackages", "Chocolatey");
            if (!chocolateyNuSpecFilePath.CheckIfDirectoryExists())
            {
                Directory.CreateDirectory(chocolateyNuSpecFilePath);
            }

            return chocolateyNuSpecFilePath;
        }

        public static string GetChocolateyExePath()
        {
            // The ChocolateyInstall environment variable takes priority; when it is unset or
            // empty, the usual default install folder is used instead.
            var chocolateyInstallPath = Environment.GetEnvironmentVariable("ChocolateyInstall");
            if (string.IsNullOrEmpty(chocolateyInstallPath))
            {
                chocolateyInstallPath = @"C:\ProgramData\chocolatey";
            }

            // The result is the bin\choco.exe path under the install folder; this method does not
            // check that the file exists.
            var chocolateyExePath = Path.Combine(chocolateyInstallPath.CombinePath("bin"), "choco.exe");

            return chocolateyExePath;
        }

        public static void RunProcess(string processExecutableFilePath, string arguments)
        {
            string Output;

            // Null arguments become an empty string before they are passed to SetArguments.
            arguments = arguments ?? string.Empty;

            if (!processExecutableFilePath.CheckIfFileExists())
            {
                throw new ArgumentNullException("processExecutableFilePath");
            }

            var process = new Process
                                  {
                                      StartInfo =
                                          {
                                              FileName = processExecutableFilePath
                                          }
                                  };

            // Start fills Output with the redirected output, which becomes the exception message
            // if the process fails.
            process
                .RedirectCommandOutput()
                .ShowProcessWindow(true)
                .CreateProcessWindow(true)  
                .SetArguments(arguments)
                .RunAsAdmin()
                .Start(out Output);

            // The exit code is read before Close, because Close releases the process resources
            // that ExitCode relies on.
            var result = process.ExitCode;

            process.Close();

            // Any nonzero exit code counts as failure.
            if (result != 0)
            {
                throw new InvalidOperationException(Output);
            }
        }

        /// <summary>
        /// Chocolatey tags are separated by single spaces: commas, semicolons and runs of blanks become one space
        /// </summary>
        public static string ReformatTags(string tags)
        {
            if (string.IsNullOrEmpty(tags))
            {
                return tags;
            }

            // Example: "a, b;;c" splits into a, b and c, which join as "a b c". Input made only of
            // separators yields an empty string.
            return string.Join(" ", tags.Split(new[] { ' ', ',', ';', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
        }
        #endregion
    }
}
