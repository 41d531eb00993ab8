/*
 * Exposes one shared ResourceManager that reads the CommonResString resources embedded in this
 * plugin's assembly.
 */
using System.Resources;

namespace Ralvero.VALVARIO.AutomaticProductionLoadForecastPlugin.Resources
{
    internal static class CommonResString
    {
        internal static ResourceManager ResourceManager { get; } =
            new ResourceManager("Ralvero.VALVARIO.AutomaticProductionLoadForecastPlugin.Resources.CommonResString", typeof(CommonResString).Assembly);
    }
}
