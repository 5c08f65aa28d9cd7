/*
 * Turns a project's registry action into a portable form, with category, location, value type and
 * value all as strings. Category and value type live in a details object; location and value live
 * in plain fields. A static helper hooks a logger into an MSBuild engine when its key pair
 * matches.
 */
namespace Installerific.Logic.Helpers
{
    internal sealed class PortableRegistryAction
    {
        private string location;
        private string entryValue;
        private Installerific.Logic.BuildTasks.CommonTasks.DigitalSigning.RegistryActionDetails details;

        public PortableRegistryAction(Installerific.Logic.Entities.RegistryAction action)
        {
            // Category and value type both go through ProjectLogic.ConvertToString, each with its
            // own constant pair; location and value are copied as they are.
            Category = Installerific.Logic.ProjectLogic.ConvertToString<object>(action.Category, 'φ', 1013);
            Location = action.Location;
            ValueType = Installerific.Logic.ProjectLogic.ConvertToString<object>(action.ValueType, '\u038D', 958);
            Value = action.Value;
        }

        [System.Security.SecuritySafeCritical]
        static PortableRegistryAction()
        {
            Installerific.Logic.BuildTasks.WindowsInstall.CopyBaseInstallToUninstaller.Ⴀ();
        }

        public string Category
        {
            get
            {
                return details.Category;
            }
            set
            {
                details.Category = value;
            }
        }

        public string Location
        {
            get
            {
                return location;
            }
            set
            {
                location = value;
            }
        }

        public string ValueType
        {
            get
            {
                return details.ValueType;
            }
            set
            {
                details.ValueType = value;
            }
        }

        public string Value
        {
            get
            {
                return entryValue;
            }
            set
            {
                entryValue = value;
            }
        }

        [System.Security.SecuritySafeCritical]
        internal static void RegisterLogger<T0, T1>(T1 engine, T0 logger, char selector, char key) where T0 : Microsoft.Build.Framework.ILogger where T1 : Microsoft.Build.BuildEngine.Engine
        {
            // Registration happens only when selector XOR key minus 111 is zero; any other pair
            // leaves the engine's loggers unchanged.
            if ((selector ^ key) - 111 == 0)
            {
                engine.RegisterLogger(logger);
            }
        }
    }
}
