using System.Collections.Generic;

namespace Ralvero.VALVARIO.KMV
{
    /// <summary>
    /// The lubrication presence a cutting condition search filters on (its value is the stored
    /// bool). No display text for the two values exists, so each shows its own value.
    /// </summary>
    public static class Lubrication
    {
        public static Dictionary<bool, string> Infos { get; } = new Dictionary<bool, string>
        {
            { true, true.ToString() },
            { false, false.ToString() },
        };
    }
}
