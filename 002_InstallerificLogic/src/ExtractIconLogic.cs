using System.Drawing;
using System.IO;

namespace Installerific.Logic
{
    /// <summary>Images of a program's icon in the standard sizes.</summary>
    public static class ExtractIconLogic
    {
        public enum IconSizeEnum
        {
            SmallIcon16X16 = 16,
            LargeIcon32X32 = 32,
            ExtraLargeIcon48X48 = 48,
            Large128X128 = 128,
            Jumbo256X256 = 256
        }

        /// <summary>
        /// The image of the file's icon closest to the size; callers check its width, as the icon may not hold that size.
        /// Null when the file has no icon.
        /// </summary>
        public static Image GetBitmapFromFilePath(string filePath, IconSizeEnum size)
        {
            Icon icon = Icon.ExtractAssociatedIcon(filePath);
            if (icon == null)
                return null;

            using (MemoryStream stream = new MemoryStream())
            {
                icon.Save(stream);
                stream.Position = 0;
                using (Icon sized = new Icon(stream, (int)size, (int)size))
                    return sized.ToBitmap();
            }
        }
    }
}
