using System.Collections.Generic;

namespace Ralvero.VALVARIO.KMV
{
    /// <summary>
    /// The shielding gases a welding search offers. The tree names no gas (no enum, no service
    /// list), so none are offered until a source exists.
    /// </summary>
    public static class GasMixIn
    {
        public static List<string> GetNames() => new List<string>();
    }
}
