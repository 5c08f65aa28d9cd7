// Stand-in for the maker's KellermanSoftware.Common library: the path helper 003's ResourceLoader calls.
using System.IO;

namespace KellermanSoftware.Common
{
    public static partial class FileUtil
    {
        /// <summary>The folder part of a file path, ending with a separator.</summary>
        public static string ExtractPath(string filePath)
        {
            string folder = Path.GetDirectoryName(filePath);
            if (string.IsNullOrEmpty(folder) || folder.EndsWith(Path.DirectorySeparatorChar.ToString()))
                return folder;
            return folder + Path.DirectorySeparatorChar;
        }
    }
}
