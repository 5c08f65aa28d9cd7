// Stand-in for the maker's KellermanSoftware.Common library: the folder helpers the logic (002) calls.
using System.IO;
using System.Linq;

namespace KellermanSoftware.Common
{
    public static partial class FileUtil
    {
        /// <summary>Copies the folder with its sub-folders into the target folder, overwriting files.</summary>
        public static void CopyDirectory(string sourceDirectory, string targetDirectory)
        {
            CopyDirectory(sourceDirectory, targetDirectory, true);
        }

        /// <summary>Copies the folder with its sub-folders into the target folder; an existing file throws unless overwrite is set.</summary>
        public static void CopyDirectory(string sourceDirectory, string targetDirectory, bool overwrite)
        {
            Directory.CreateDirectory(targetDirectory);
            foreach (string file in Directory.GetFiles(sourceDirectory))
                File.Copy(file, Path.Combine(targetDirectory, Path.GetFileName(file)), overwrite);
            foreach (string directory in Directory.GetDirectories(sourceDirectory))
                CopyDirectory(directory, Path.Combine(targetDirectory, Path.GetFileName(directory)), overwrite);
        }

        /// <summary>Copies the files of the folder that match the pattern (e.g. *.dll) into the target folder, overwriting files.</summary>
        public static void CopyDirectory(string sourceDirectory, string targetDirectory, string searchPattern)
        {
            Directory.CreateDirectory(targetDirectory);
            foreach (string file in Directory.GetFiles(sourceDirectory, searchPattern))
                File.Copy(file, Path.Combine(targetDirectory, Path.GetFileName(file)), true);
        }

        /// <summary>Clears the read-only attribute of every file in the folder and its sub-folders.</summary>
        public static void ClearReadOnlyAttributes(string directory)
        {
            foreach (string file in Directory.GetFiles(directory, "*", SearchOption.AllDirectories))
            {
                FileAttributes attributes = File.GetAttributes(file);
                if ((attributes & FileAttributes.ReadOnly) != 0)
                    File.SetAttributes(file, attributes & ~FileAttributes.ReadOnly);
            }
        }

        /// <summary>The total size in bytes of the files in the folder and its sub-folders.</summary>
        public static long GetSumOfFileSizeForPath(string directory)
        {
            return Directory.GetFiles(directory, "*", SearchOption.AllDirectories).Sum(file => new FileInfo(file).Length);
        }

        /// <summary>The drive letter of the current folder (e.g. "E" on a flash drive); empty where paths have no drive.</summary>
        public static string GetCurrentDriveLetter()
        {
            return Path.GetPathRoot(Directory.GetCurrentDirectory()).TrimEnd('\\', '/', ':');
        }
    }
}
