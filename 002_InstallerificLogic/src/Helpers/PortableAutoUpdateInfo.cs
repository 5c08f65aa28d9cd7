/*
 * Holds the auto-update address of a portable build inside a text holder, and hosts small static
 * helpers that each run one string, file, stream or regex operation. Each helper XORs its selector
 * and key, subtracts a fixed constant and acts only when the result is zero. Any other pair gives
 * null or does nothing.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using KellermanSoftware.Common;

namespace Installerific.Logic.Helpers
{
    internal sealed class PortableAutoUpdateInfo
    {
        private Installerific.Logic.BuildTasks.CommonTasks.SearchReplaceProject.TextHolder url = new Installerific.Logic.BuildTasks.CommonTasks.SearchReplaceProject.TextHolder();

        public PortableAutoUpdateInfo()
        {
        }

        [System.Security.SecuritySafeCritical]
        static PortableAutoUpdateInfo()
        {
            Installerific.Logic.BuildTasks.WindowsInstall.CopyBaseInstallToUninstaller.Ⴀ();
        }

        /// <summary>
        /// Get and set go straight to the holder's Text. The holder is created with the object, so
        /// the property can be read before it is ever set.
        /// </summary>
        public string Url
        {
            get
            {
                return url.Text;
            }
            set
            {
                url.Text = value;
            }
        }

        [System.Security.SecuritySafeCritical]
        internal static string TransformString<T0>(T0 value, short selector, char key) where T0 : class
        {
            // Results 0 to 3 pick, in order, an environment variable lookup, lower-casing with the
            // current culture, HTML entity decoding and StringUtil.FilterAscii.
            switch ((selector ^ key) - 92)
            {
                case 0:
                    return Environment.GetEnvironmentVariable((string)(object)value);
                case 1:
                    return ((string)(object)value).ToLower();
                case 2:
                    return HttpUtility.HtmlDecode((string)(object)value);
                case 3:
                    return StringUtil.FilterAscii((string)(object)value);
                default:
                    return null;
            }
        }

        [System.Security.SecuritySafeCritical]
        internal static string ConcatStrings<T0, T1>(T1 first, T0 second, short selector, char key) where T0 : class where T1 : class
        {
            // Mind the order: first is the T1 argument and comes before second in the result.
            // string.Concat treats a null piece as empty.
            if ((key ^ selector) - 92 != 0)
            {
                return null;
            }

            return string.Concat((string)(object)first, (string)(object)second);
        }

        [System.Security.SecuritySafeCritical]
        internal static void DeleteFile<T0>(T0 path, short selector, int key) where T0 : class
        {
            if ((key ^ selector) - 54 == 0)
            {
                File.Delete((string)(object)path);
            }
        }

        [System.Security.SecuritySafeCritical]
        internal static byte[] StreamToArray<T0>(T0 stream, short selector, short key) where T0 : MemoryStream
        {
            if ((selector ^ key) - 18 != 0)
            {
                return null;
            }

            // ToArray copies the whole buffer regardless of the stream's Position.
            return stream.ToArray();
        }

        [System.Security.SecuritySafeCritical]
        internal static Group GetGroup<T0, T1>(T1 groups, T0 name, char selector, int key) where T0 : class where T1 : GroupCollection
        {
            if ((selector ^ key) - 117 != 0)
            {
                return null;
            }

            return groups[(string)(object)name];
        }
    }
}
