using System;

namespace Installerific.Logic.Entities
{
    /// <summary>
    /// A package the Chocolatey package depends on; written into the nuspec's dependencies.
    /// </summary>
    [Serializable]
    public class ChocolateyDependency
    {
        /// <summary>
        /// The Chocolatey id of the package
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// The version (range) required, e.g. 4.8 or [4.8,5.0); empty for any version
        /// </summary>
        public string Version { get; set; }
    }
}
