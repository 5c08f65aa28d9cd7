using System;
using System.IO;
using Microsoft.Build.BuildEngine;
using Microsoft.Build.Framework;

namespace Installerific.Logic
{
    /// <summary>Compiles a solution or project with the MSBuild engine of the .NET Framework (Mono's on Linux).</summary>
    public class MsBuildRunner
    {
        /// <summary>
        /// Builds MsBuildParms.SolutionName in its Configuration for its Framework into InstallDirectory; the engine's
        /// messages, warnings and errors go to the build's log. False when the build fails.
        /// </summary>
        public bool Compile(MsBuildParms parms)
        {
            Engine engine = new Engine();
            BuildPropertyGroup properties = new BuildPropertyGroup();
            properties.SetProperty("Configuration", parms.Configuration);
            properties.SetProperty("TargetFrameworkVersion", parms.Framework.ToString().Replace('_', '.'));
            properties.SetProperty("OutDir", parms.InstallDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar);

            engine.RegisterLogger(new BuildLogger(parms.InstallerificParms));
            try
            {
                return engine.BuildProjectFile(parms.SolutionName, null, properties);
            }
            finally
            {
                engine.UnregisterAllLoggers();
            }
        }

        /// <summary>The folder the program runs from; the tools it ships sit in its data folder.</summary>
        public static string GetBaseDirectory()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        [System.Security.SecuritySafeCritical]
        internal static string GetBaseDirectory(int selector, char key)
        {
            if ((selector ^ key) - 31 != 0)
            {
                return null;
            }

            return GetBaseDirectory();
        }

        /// <summary>Hands the engine's messages, warnings and errors on to the build's log.</summary>
        private sealed class BuildLogger : ILogger
        {
            private readonly IBuildParms _parms;

            public BuildLogger(IBuildParms parms)
            {
                _parms = parms;
            }

            public LoggerVerbosity Verbosity { get; set; } = LoggerVerbosity.Normal;

            public string Parameters { get; set; }

            public void Initialize(IEventSource eventSource)
            {
                eventSource.MessageRaised += (sender, e) =>
                {
                    if (e.Importance == MessageImportance.High)
                        _parms.LogMessage(e.Message);
                };
                eventSource.WarningRaised += (sender, e) => _parms.LogMessage(string.Format("{0}({1}): warning {2}: {3}", e.File, e.LineNumber, e.Code, e.Message));
                eventSource.ErrorRaised += (sender, e) => _parms.LogMessage(string.Format("{0}({1}): error {2}: {3}", e.File, e.LineNumber, e.Code, e.Message));
            }

            public void Shutdown()
            {
            }
        }
    }
}
