// Stand-in for the maker's KellermanSoftware.Common library: path helpers of the Windows Forms program.
using System.IO;

namespace KellermanSoftware.Common
{
    public static partial class FileUtil
    {
        /// <summary>The folder that holds the given folder (a trailing separator is ignored).</summary>
        public static string GetParentDirectory(string directory)
        {
            return Path.GetDirectoryName(directory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
        }

        public static string ExtractFileName(string filePath)
        {
            return Path.GetFileName(filePath);
        }

        public static string GetCurrentDirectory()
        {
            return Directory.GetCurrentDirectory();
        }
    }
}
