// Stand-in for the maker's KellermanSoftware.Common library: the system information 003's ResourceLoader calls.
using System.IO;

namespace KellermanSoftware.Common
{
    public static partial class SystemInfo
    {
        /// <summary>The free space on the drive that holds the path, in megabytes, as text.</summary>
        public static string GetFreeSpace(string path)
        {
            DriveInfo drive = new DriveInfo(Path.GetPathRoot(Path.GetFullPath(path)));
            return (drive.AvailableFreeSpace / (1024 * 1024)).ToString("N0") + " MB";
        }
    }
}
