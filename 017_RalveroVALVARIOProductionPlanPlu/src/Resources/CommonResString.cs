/*
 * Exposes one resource manager for the CommonResString resources embedded in this assembly.
 */
using System.Resources;

namespace Ralvero.VALVARIO.ProductionPlanPlugin.Resources
{
    internal static class CommonResString
    {
        internal static ResourceManager ResourceManager { get; } =
            new ResourceManager("Ralvero.VALVARIO.ProductionPlanPlugin.Resources.CommonResString", typeof(CommonResString).Assembly);
    }
}
