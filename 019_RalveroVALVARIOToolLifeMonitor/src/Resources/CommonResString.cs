/*
 * Supplies the manager that reads this plug-in's localized strings from the CommonResString
 * resources embedded in its own assembly.
 */
using System.Resources;

namespace Ralvero.VALVARIO.ToolLifeMonitor.Resources
{
    internal static class CommonResString
    {
        internal static ResourceManager ResourceManager { get; } =
            new ResourceManager("Ralvero.VALVARIO.ToolLifeMonitor.Resources.CommonResString", typeof(CommonResString).Assembly);
    }
}
