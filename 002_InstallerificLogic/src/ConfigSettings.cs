using System;

namespace Installerific.Logic
{
    /// <summary>The user's settings of the program.</summary>
    [Serializable]
    public class ConfigSettings
    {
        /// <summary>Folder of the project opened last.</summary>
        public string LastDirectory { get; set; }
    }
}
