using System;

namespace Ⴍ
{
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
