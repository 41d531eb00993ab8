/*
 * Supplies the manager that reads this plug-in's localized strings from the CommonResString
 * resources embedded in its own assembly.
 */
using System.Resources;

namespace Ralvero.VALVARIO.ChatterSuppressionPrgPlugin.Resources
{
    internal static class CommonResString
    {
        internal static ResourceManager ResourceManager { get; } =
            new ResourceManager("Ralvero.VALVARIO.ChatterSuppressionPrgPlugin.Resources.CommonResString", typeof(CommonResString).Assembly);
    }
}
