/*
 * Exposes one shared ResourceManager over the CommonResString resources embedded in this plugin's
 * assembly.
 */
using System.Resources;

namespace Ralvero.VALVARIO.PowerTransitionPlugin.Resources
{
    internal static class CommonResString
    {
        internal static ResourceManager ResourceManager { get; } =
            new ResourceManager("Ralvero.VALVARIO.PowerTransitionPlugin.Resources.CommonResString", typeof(CommonResString).Assembly);
    }
}
