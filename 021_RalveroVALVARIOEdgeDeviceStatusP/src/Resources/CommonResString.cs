/*
 * Supplies the manager that reads this plug-in's localized strings from the CommonResString
 * resources embedded in its own assembly.
 */
using System.Resources;

namespace Ralvero.VALVARIO.EdgeDeviceStatusPlugin.Resources
{
    internal static class CommonResString
    {
        internal static ResourceManager ResourceManager { get; } =
            new ResourceManager("Ralvero.VALVARIO.EdgeDeviceStatusPlugin.Resources.CommonResString", typeof(CommonResString).Assembly);
    }
}
