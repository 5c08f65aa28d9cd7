using System;
using System.IO;
using System.Net;
using Installerific.Logic.Entities;

namespace Installerific.Logic
{
    /// <summary>What MsBuildRunner compiles and where it puts the output.</summary>
    public class MsBuildParms
    {
        public string Configuration { get; set; }
        public string SolutionName { get; set; }
        public TargetFramework Framework { get; set; }
        public ProjectInfo ProjectInfo { get; set; }

        /// <summary>The build's parameters, which get the compiler's messages.</summary>
        public IBuildParms InstallerificParms { get; set; }

        /// <summary>The output folder.</summary>
        public string InstallDirectory { get; set; }

        /// <summary>The signed-in user's credentials, for the system's web proxy.</summary>
        public static ICredentials GetNetworkCredentials()
        {
            return CredentialCache.DefaultNetworkCredentials;
        }

        [System.Security.SecuritySafeCritical]
        internal static string Ⴀ(long index, int offset, Type type, int key)
        {
            // The string table this accessor reads is not part of the sources.
            return null;
        }

        [System.Security.SecuritySafeCritical]
        internal static string[] GetFiles<T0, T1>(T0 path, T1 searchPattern, char selector, int key) where T0 : class where T1 : class
        {
            if ((selector ^ key) - 22 != 0)
            {
                return null;
            }

            return Directory.GetFiles((string)(object)path, (string)(object)searchPattern);
        }
    }
}
