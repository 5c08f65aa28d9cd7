// Stand-in for the maker's KellermanSoftware.Common library: a folder packed into one GZip file. The
// uncompressed stream holds, for each file, its path relative to the folder (BinaryWriter string), its
// length (Int64) and its bytes.
using System.IO;
using System.IO.Compression;
using System.Text;

namespace KellermanSoftware.Common
{
    public class GZip
    {
        public delegate void FileCompressedHandler(string filePath);

        /// <summary>Packs every file of the folder and its sub-folders into the target file; the callback gets each file's path.</summary>
        public void CompressDirectory(string directory, string targetFile, FileCompressedHandler fileCompressed)
        {
            string root = Path.GetFullPath(directory).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            using (FileStream output = File.Create(targetFile))
            using (GZipStream gzip = new GZipStream(output, CompressionMode.Compress))
            using (BinaryWriter writer = new BinaryWriter(gzip, Encoding.UTF8))
            {
                foreach (string file in Directory.GetFiles(root, "*", SearchOption.AllDirectories))
                {
                    byte[] bytes = File.ReadAllBytes(file);
                    writer.Write(file.Substring(root.Length).Replace(Path.DirectorySeparatorChar, '\\'));
                    writer.Write((long)bytes.Length);
                    writer.Write(bytes);
                    fileCompressed?.Invoke(file);
                }
            }
        }
    }
}
