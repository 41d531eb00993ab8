/*
 * Exposes one resource manager for this plug-in's CommonResString resources embedded in its
 * assembly.
 */
using System.Resources;

namespace Ralvero.VALVARIO.EnOceanSensorDataPlugin.Resources
{
    internal static class CommonResString
    {
        internal static ResourceManager ResourceManager { get; } =
            new ResourceManager("Ralvero.VALVARIO.EnOceanSensorDataPlugin.Resources.CommonResString", typeof(CommonResString).Assembly);
    }
}
