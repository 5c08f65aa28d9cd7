using System;

namespace Installerific.Logic.BuildTasks.CommonTasks
{
    /// <summary>Tags of the project's own values, replaced by ReplaceTagLogic.ReplaceTags.</summary>
    public static class SearchReplaceProject
    {
        public const string NAME = "{Name}";
        public const string VERSION = "{Version}";
        public const string FILE_VERSION = "{FileVersion}";
        public const string PRODUCT = "{ProductName}";
        public const string AUTHOR = "{Author}";
        public const string SUMMARY = "{Summary}";
        public const string DESCRIPTION = "{Description}";
        public const string COPYRIGHT = "{Copyright}";
        public const string PRODUCTVERSION = "{ProductVersion}";
        public const string EXECUTABLE_NAME = "{ExecutableName}";
        public const string INSTALLATION_EXECUTABLE_NAME = "{InstallationExecutableName}";

        /// <summary>The target folder that gets the files of the project's executable (the product folder).</summary>
        public const string ProjectNUnitTag = PRODUCT;

        [System.Security.SecuritySafeCritical]
        internal static string Ⴓ(int key, long index, int offset)
        {
            // The string table this accessor reads is not part of the sources.
            return null;
        }

        [System.Security.SecuritySafeCritical]
        internal static string ႥႠႦ()
        {
            // The string table this accessor reads is not part of the sources.
            return null;
        }

        [System.Security.SecuritySafeCritical]
        internal static string ႥႠႦ(long index, int offset)
        {
            // The string table this accessor reads is not part of the sources.
            return null;
        }

        [System.Security.SecuritySafeCritical]
        internal static string ႥႠႦ(long index, int offset, Type type, object value)
        {
            // The string table this accessor reads is not part of the sources.
            return null;
        }

        [System.Security.SecuritySafeCritical]
        internal static string ႥႠႰ()
        {
            // The string table this accessor reads is not part of the sources.
            return null;
        }

        [System.Security.SecuritySafeCritical]
        internal static string ႥႠႪ()
        {
            // The string table this accessor reads is not part of the sources.
            return null;
        }

        [System.Security.SecuritySafeCritical]
        internal static string ႥႠႳ()
        {
            // The string table this accessor reads is not part of the sources.
            return null;
        }

        [System.Security.SecuritySafeCritical]
        internal static string ႥႠႧ()
        {
            // The string table this accessor reads is not part of the sources.
            return null;
        }

        /// <summary>Holder of one text field.</summary>
        internal sealed class TextHolder
        {
            internal string Text;
        }
    }
}
