/*
 * Renames the project inside the uninstall copy of app.json, so it must run after that file is
 * written to the build's uninstall directory. The new name is the product name followed by
 * Uninstall, with spaces stripped. Static helpers compare strings and clear directories, and their
 * generic overloads act only for specific selector and key combinations.
 */
#region

using System.IO;
using KellermanSoftware.Common;
using Installerific.Logic.BuildTasks.CommonTasks;
using Installerific.Logic.Entities;
using Installerific.Logic.BuildTasks.Chocolatey;

#endregion

namespace Installerific.Logic.BuildTasks.WindowsInstall
{
    public class RenameProjectToUninstall : IBuildTask
    {
        public string Message => "Rename Project to Uninstall";

        public bool PerformTask(ProjectInfo info, IBuildParms parms)
        {
            var uninstallDirectory = Path.Combine(Util.GetBuildUninstallDirectory(info), "app.json");

            var json = File.ReadAllText(uninstallDirectory);
            // For a ProductName of My App this yields MyAppUninstall.
            var projectName = ReplaceTagLogic.ReplaceTags(info, "{ProductName} Uninstall").Replace(" ", string.Empty);

            // The start tag expects the spacing that indented Json.NET serialization produces, a
            // single space after the colon.
            json = StringUtil.ReplaceTagValue(json, "\"ProjectName\": \"", "\"", projectName);

            File.WriteAllText(uninstallDirectory, json);
            return true;
        }

        public static bool IsEqual(string first, string second)
        {
            return first == second;
        }

        /// <summary>
        /// Clears a build directory so that the files copied next start from nothing
        /// </summary>
        public static void DeleteDirectory(string directory)
        {
            if (Directory.Exists(directory))
            {
                Directory.Delete(directory, true);
            }
        }

        [System.Security.SecuritySafeCritical]
        internal static bool CompareStrings<T0, T1>(T0 first, T1 second, int selector, char key) where T0 : class where T1 : class
        {
            // A result of 0 compares the two strings for equality, 1 tests whether first contains
            // second, and any other value returns false.
            switch ((selector ^ key) - 117)
            {
                case 0:
                    return IsEqual((string)(object)first, (string)(object)second);
                case 1:
                    return ((string)(object)first).Contains((string)(object)second);
                default:
                    return false;
            }
        }

        [System.Security.SecuritySafeCritical]
        internal static void DeleteDirectory<T0>(T0 directory, int selector, int key) where T0 : class
        {
            // Deletes recursively only when selector XOR key equals 103; otherwise it does
            // nothing.
            if ((selector ^ key) - 103 == 0)
            {
                DeleteDirectory((string)(object)directory);
            }
        }
    }
}
