// The program's resources: images (blank placeholders under Resources/) and the licence templates
// (Resources/Licenses), embedded in the assembly under their file names.
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;

namespace KellermanSoftware.Installerific.Properties
{
    internal static partial class Resources
    {
        /// <summary>
        /// Every property reads and decodes its resource anew on each access and returns a fresh
        /// object. Callers own what they get, and every read costs a stream read.
        /// </summary>
        internal static Bitmap Bolt32x32 => GetImage("Bolt32x32.png");

        internal static Bitmap Chocolate32x32 => GetImage("Chocolate32x32.png");

        internal static Bitmap Clear32x32 => GetImage("Clear32x32.png");

        internal static Bitmap Download32x32 => GetImage("Download32x32.png");

        internal static Bitmap FTP32x32 => GetImage("FTP32x32.png");

        internal static Bitmap FlashDrive32x32 => GetImage("FlashDrive32x32.png");

        internal static Bitmap Gears16x16 => GetImage("Gears16x16.png");

        internal static Bitmap Help16x16 => GetImage("Help16x16.png");

        internal static Bitmap Help32x32 => GetImage("Help32x32.png");

        internal static Bitmap Icon32x32 => GetImage("Icon32x32.png");

        internal static Bitmap Info16x16 => GetImage("Info16x16.png");

        internal static Bitmap Info32x32 => GetImage("Info32x32.png");

        internal static Bitmap Install32x32 => GetImage("Install32x32.png");

        internal static Bitmap License32x32 => GetImage("License32x32.png");

        internal static Bitmap NewDocument16x16 => GetImage("NewDocument16x16.png");

        internal static Bitmap NewDocument32x32 => GetImage("NewDocument32x32.png");

        internal static Bitmap OpenDocument16x16 => GetImage("OpenDocument16x16.png");

        internal static Bitmap OpenDocument32x32 => GetImage("OpenDocument32x32.png");

        internal static Bitmap Page32x32 => GetImage("Page32x32.png");

        internal static Bitmap Project32x32 => GetImage("Project32x32.png");

        internal static Bitmap Save16x16 => GetImage("Save16x16.png");

        internal static Bitmap Save32x32 => GetImage("Save32x32.png");

        internal static Bitmap Unlock16x16 => GetImage("Unlock16x16.png");

        internal static Bitmap Unlock32x32 => GetImage("Unlock32x32.png");

        internal static Bitmap WebPage32x32 => GetImage("WebPage32x32.png");

        /// <summary>
        /// Resource lookup is case-sensitive, so this lower-case name must match the embedded
        /// file's spelling exactly.
        /// </summary>
        internal static Bitmap application32x32 => GetImage("application32x32.png");

        internal static Bitmap button_ok => GetImage("button_ok.png");

        internal static Bitmap windows32x32 => GetImage("windows32x32.png");

        /// <summary>
        /// These return the full text of each licence template, read fresh on each access.
        /// </summary>
        internal static string CommercialLicense => GetText("CommercialLicense.txt");

        internal static string Apache2 => GetText("Apache2.txt");

        internal static string SimplifiedBSD => GetText("SimplifiedBSD.txt");

        internal static string BSD3 => GetText("BSD3.txt");

        internal static string Creative_Commons_Attribution => GetText("Creative_Commons_Attribution.txt");

        internal static string Creative_Commons_Attribution_ShareAlike => GetText("Creative_Commons_Attribution_ShareAlike.txt");

        internal static string Creative_Commons_Attribution_NoDerivs => GetText("Creative_Commons_Attribution_NoDerivs.txt");

        internal static string Creative_Commons_Attribution_NonCommercial => GetText("Creative_Commons_Attribution_NonCommercial.txt");

        internal static string Creative_Commons_Attribution_NonCommercial_ShareAlike => GetText("Creative_Commons_Attribution_NonCommercial_ShareAlike.txt");

        internal static string Creative_Commons_Attribution_NonCommercial_NoDerivs => GetText("Creative_Commons_Attribution_NonCommercial_NoDerivs.txt");

        internal static string CommonDevelopmentAndDistributionLicense => GetText("CommonDevelopmentAndDistributionLicense.txt");

        internal static string Eclipse => GetText("Eclipse.txt");

        internal static string GPLv2 => GetText("GPLv2.txt");

        internal static string GPLv3 => GetText("GPLv3.txt");

        internal static string LGPL => GetText("LGPL.txt");

        internal static string MIT => GetText("MIT.txt");

        internal static string Mozilla => GetText("Mozilla.txt");

        internal static string MicrosoftPL => GetText("MicrosoftPL.txt");

        internal static string MicrosoftRL => GetText("MicrosoftRL.txt");

        internal static Icon Installerific
        {
            get
            {
                // Same pattern as the images: one read per access, and the caller owns the
                // returned Icon.
                using (Stream stream = Open("Installerific.ico"))
                    return new Icon(stream);
            }
        }

        /// <summary>Blank 16x16 images for an image list whose keys the designer names.</summary>
        internal static Image[] BlankImages(int count)
        {
            // A count of 0 gives an empty array, and a negative count makes Enumerable.Range throw
            // ArgumentOutOfRangeException. Each entry is a new Bitmap.
            return Enumerable.Range(0, count).Select(i => (Image)new Bitmap(16, 16)).ToArray();
        }

        internal static Bitmap GetImage(string fileName)
        {
            // Image.FromStream needs its stream for the image's whole lifetime, so the image is
            // copied into a new Bitmap. That copy lets both the stream and the first image be
            // disposed here.
            using (Stream stream = Open(fileName))
            using (Image image = Image.FromStream(stream))
                return new Bitmap(image);
        }

        internal static string GetText(string fileName)
        {
            // StreamReader detects a byte order mark and otherwise reads UTF-8. Disposing the
            // reader closes the resource stream too.
            using (StreamReader reader = new StreamReader(Open(fileName)))
                return reader.ReadToEnd();
        }

        private static Stream Open(string fileName)
        {
            // The name is looked up exactly as given, with no namespace prefix added. An unknown
            // name gives null, which GetImage, GetText and the icon getter then fail on by
            // throwing.
            return Assembly.GetExecutingAssembly().GetManifestResourceStream(fileName);
        }
    }
}
