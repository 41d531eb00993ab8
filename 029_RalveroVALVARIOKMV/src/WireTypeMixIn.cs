using System.Collections.Generic;

namespace Ralvero.VALVARIO.KMV
{
    /// <summary>
    /// The welding wire types a welding search offers. The tree names no wire type (no enum, no
    /// service list), so none are offered until a source exists.
    /// </summary>
    public static class WireTypeMixIn
    {
        public static List<string> GetNames() => new List<string>();
    }
}
