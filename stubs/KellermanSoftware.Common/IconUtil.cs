// Stand-in for the maker's KellermanSoftware.Common library: the size of an icon file.
using System.Drawing;
using System.IO;

namespace KellermanSoftware.Common
{
    public static partial class IconUtil
    {
        /// <summary>The largest image size in an .ico file (an entry's 0 means 256); for other image files, the image's size.</summary>
        public static Size GetImageSizeFromIcon(string file)
        {
            using (BinaryReader reader = new BinaryReader(File.OpenRead(file)))
            {
                if (reader.BaseStream.Length >= 6 && reader.ReadUInt16() == 0 && reader.ReadUInt16() == 1)
                {
                    int count = reader.ReadUInt16();
                    Size largest = Size.Empty;
                    for (int i = 0; i < count; i++)
                    {
                        int width = reader.ReadByte();
                        int height = reader.ReadByte();
                        reader.ReadBytes(14);
                        if ((width == 0 ? 256 : width) > largest.Width)
                            largest = new Size(width == 0 ? 256 : width, height == 0 ? 256 : height);
                    }

                    return largest;
                }
            }

            using (Image image = Image.FromFile(file))
                return image.Size;
        }
    }
}
