using System;
using System.IO;

namespace Ⴍ
{
    internal static class ႭႷ
    {
        [System.Security.SecuritySafeCritical]
        internal static string Ⴓ<T>(T value, int selector, char key) where T : class
        {
            if ((selector ^ key) - 93 != 0)
            {
                return null;
            }

            return ((string)(object)value).ToLower();
        }

        [System.Security.SecuritySafeCritical]
        internal static void Ⴍ<T>(T path, int selector, int key) where T : class
        {
            if ((selector ^ key) - 54 == 0)
            {
                File.Delete((string)(object)path);
            }
        }
    }

    /// <summary>Type argument of a hidden-string accessor only.</summary>
    [Obsolete]
    internal sealed class ႭႳ
    {
    }

    /// <summary>Type argument of a hidden-string accessor only.</summary>
    internal sealed class ႭႼ
    {
    }
}
