using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Web;

namespace GeneratedResources {
    /// <summary>
    /// Strongly typed access to the library's resources, plus small shared helpers.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal sealed class ResourceLoader {
        static ResourceManager resourceManager;
        static CultureInfo culture;

        internal ResourceLoader() {
        }

        /// <summary>
        /// Cached resource manager used by this class.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager {
            get {
                if (resourceManager == null) {
                    resourceManager = new ResourceManager("GeneratedResources.ResourceLoader", typeof(ResourceLoader).Assembly);
                }
                return resourceManager;
            }
        }

        /// <summary>
        /// Overrides the current thread's UI culture for resource lookups.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture {
            get { return culture; }
            set { culture = value; }
        }

        /// <summary>
        /// Applies the text or path operation chosen by the two selector values.
        /// </summary>
        internal static string TransformText<T0>(T0 value, short selectorA, char selectorB) where T0 : class {
            string text = (string)(object)value;

            switch ((selectorA ^ selectorB) - 105) {
                case 0:
                    return text.Trim();
                case 1:
                    return text.ToLower();
                case 2:
                    return KellermanSoftware.Common.FileUtil.ExtractPath(text);
                case 3:
                    return Path.GetFileNameWithoutExtension(text);
                case 4:
                    return HttpUtility.UrlEncode(text);
                case 5:
                    return Path.GetFileName(text);
                case 6:
                    return Path.GetPathRoot(text);
                case 7:
                    return KellermanSoftware.Common.SystemInfo.GetFreeSpace(text);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Writes an entry to the event log when the selector values match.
        /// </summary>
        internal static bool WriteEventLogEntry<T0, T1>(T0 message, EventLogEntryType entryType, T1 source, int selectorA, short selectorB) where T0 : class where T1 : class {
            if ((selectorB ^ selectorA) - 69 == 0)
                return KellermanSoftware.Common.SimpleLog.LogToEventLog((string)(object)message, entryType, (string)(object)source);

            return false;
        }

        /// <summary>
        /// Sets the owner of a window when the selector values match.
        /// </summary>
        internal static void SetOwnerWindow<T0, T1>(T1 window, T0 owner, short selectorA, char selectorB) where T0 : System.Windows.Window where T1 : System.Windows.Window {
            if ((selectorB ^ selectorA) - 105 == 0)
                window.Owner = owner;
        }

        /// <summary>
        /// Gets the bounds of a screen when the selector values match.
        /// </summary>
        internal static System.Drawing.Rectangle GetScreenBounds<T0>(T0 screen, short selectorA, short selectorB) where T0 : System.Windows.Forms.Screen {
            if ((selectorA ^ selectorB) - 78 == 0)
                return screen.Bounds;

            return default(System.Drawing.Rectangle);
        }

        /// <summary>
        /// Gets the width, height or left edge of a rectangle, chosen by the selector values.
        /// </summary>
        internal static int GetRectangleExtent(ref System.Drawing.Rectangle rectangle, char selectorA, char selectorB) {
            switch ((selectorB ^ selectorA) - 20) {
                case 0:
                    return rectangle.Width;
                case 1:
                    return rectangle.Height;
                case 2:
                    return rectangle.X;
                default:
                    return 11;
            }
        }

        /// <summary>
        /// Gets the current application domain when the selector values match.
        /// </summary>
        internal static AppDomain GetCurrentAppDomain(int selectorA, short selectorB) {
            if ((selectorB ^ selectorA) - 36 == 0)
                return AppDomain.CurrentDomain;

            return null;
        }

        /// <summary>
        /// Replaces or concatenates text, chosen by the selector values.
        /// </summary>
        internal static string CombineText<T0, T1, T2>(T1 text, T0 first, T2 second, int selectorA, char selectorB) where T0 : class where T1 : class where T2 : class {
            switch ((selectorB ^ selectorA) - 18) {
                case 0:
                    return ((string)(object)text).Replace((string)(object)first, (string)(object)second);
                case 1:
                    return string.Concat((string)(object)text, (string)(object)first, (string)(object)second);
                default:
                    return null;
            }
        }
    }
}
