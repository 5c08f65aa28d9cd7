/*
 * Gathers the parts of a portable launch description: launcher parameters, file system actions,
 * registry actions and auto-update info. Three of them are stored in a shared values object and
 * the auto-update info in its own field, all as plain get/set pass-throughs. Static helpers each
 * perform one regex, web client or string operation only when their selector and key XOR to a set
 * value.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;

namespace Installerific.Logic.Helpers
{
    internal sealed class PortableChema
    {
        private PortableAutoUpdateInfo autoUpdateInfo;
        private Installerific.Logic.SetupShortcutsLogic.ChemaValues values = new Installerific.Logic.SetupShortcutsLogic.ChemaValues();

        public PortableChema()
        {
        }

        [System.Security.SecuritySafeCritical]
        static PortableChema()
        {
            Installerific.Logic.BuildTasks.WindowsInstall.CopyBaseInstallToUninstaller.Ⴀ();
        }

        public PortableLauncherParameters LauncherParameters
        {
            get
            {
                return values.LauncherParameters;
            }
            set
            {
                values.LauncherParameters = value;
            }
        }

        public List<PortableFileSystemAction> FileSystemActions
        {
            get
            {
                return values.FileSystemActions;
            }
            set
            {
                values.FileSystemActions = value;
            }
        }

        public List<PortableRegistryAction> RegistryActions
        {
            get
            {
                return values.RegistryActions;
            }
            set
            {
                values.RegistryActions = value;
            }
        }

        /// <summary>
        /// Unlike the other three, this starts null, since the constructor never assigns it.
        /// </summary>
        public PortableAutoUpdateInfo AutoUpdateInfo
        {
            get
            {
                return autoUpdateInfo;
            }
            set
            {
                autoUpdateInfo = value;
            }
        }

        [System.Security.SecuritySafeCritical]
        internal static Match GetMatch<T0>(T0 matches, int index, int key, short selector) where T0 : MatchCollection
        {
            if ((selector ^ key) - 7 != 0)
            {
                return null;
            }

            // matches[index] throws ArgumentOutOfRangeException when index is outside the
            // collection.
            return matches[index];
        }

        [System.Security.SecuritySafeCritical]
        internal static void SetProxy<T0, T1>(T0 client, T1 proxy, short selector, int key) where T0 : WebClient where T1 : IWebProxy
        {
            // With any other pair the client keeps its current proxy.
            if ((selector ^ key) - 107 == 0)
            {
                client.Proxy = proxy;
            }
        }

        [System.Security.SecuritySafeCritical]
        internal static int IndexOfText<T0, T1>(T0 text, T1 value, StringComparison comparison, char selector, char key) where T0 : class where T1 : class
        {
            // On a mismatched pair the result is 0, the same value IndexOf gives for a match at
            // the very start. Otherwise IndexOf uses the given comparison and returns -1 when
            // value is absent.
            if ((key ^ selector) - 12 != 0)
            {
                return 0;
            }

            return ((string)(object)text).IndexOf((string)(object)value, comparison);
        }
    }
}
