using System.IO;

namespace Installerific.Logic
{
    public static class AssemblyInfo
    {
        /// <summary>The folder of a file path.</summary>
        public static string GetPathFromFilePath(string filePath)
        {
            return Path.GetDirectoryName(filePath);
        }
    }
}
