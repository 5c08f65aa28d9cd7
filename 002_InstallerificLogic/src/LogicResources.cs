using System.CodeDom.Compiler;
using System.ComponentModel;

namespace Installerific.Logic
{

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal sealed class LogicResources
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal LogicResources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Ⴍ.ႭႣ", typeof(LogicResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string ReleaseUnknownPlatform
        {
            get
            {
                return ResourceManager.GetString("Release, but I don't know the platform.", resourceCulture);
            }
        }

        internal static string CouldNotStartInstallerWithDetails
        {
            get
            {
                return ResourceManager.GetString("Could not start installer.\r\n{0} {1}", resourceCulture);
            }
        }

        internal static string CouldNotStartInstaller
        {
            get
            {
                return ResourceManager.GetString("Could not start installer.\r\n{0}", resourceCulture);
            }
        }

        internal static string StartingControlPanel
        {
            get
            {
                return ResourceManager.GetString("Starting control panel.", resourceCulture);
            }
        }

        internal static string StartingUninstaller
        {
            get
            {
                return ResourceManager.GetString("Starting uninstaller.", resourceCulture);
            }
        }
    }
}
