using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Installerific.Logic
{
    /// <summary>Characters that no Windows file name may hold, and those of this system.</summary>
    public static class BadFileCharacters
    {
        public static readonly IEnumerable<char> Characters = "\\/:*?\"<>|".Union(Path.GetInvalidFileNameChars()).ToArray();
    }
}
