using System;
using System.IO;
using System.Linq;
using Installerific.Logic.Entities;

namespace Installerific.Logic
{
    /// <summary>
    /// Clears the build caches and installs of the projects in a folder.
    /// </summary>
    public class ClearBuildCacheLogic
    {
        /// <summary>
        /// Deletes the build folders (named &lt;InstallMode&gt;&lt;DELIMETER&gt;&lt;name&gt;, see Util) in each project folder
        /// under the given directory. The project files and the media folders stay.
        /// </summary>
        public void Clear(string directory)
        {
            string[] prefixes = Enum.GetNames(typeof(InstallMode)).Select(mode => mode + Constants.DELIMETER).ToArray();

            foreach (string projectDirectory in Directory.GetDirectories(directory))
            {
                foreach (string buildDirectory in Directory.GetDirectories(projectDirectory))
                {
                    string name = Path.GetFileName(buildDirectory);
                    if (prefixes.Any(prefix => name.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)))
                    {
                        Directory.Delete(buildDirectory, true);
                    }
                }
            }
        }
    }
}
