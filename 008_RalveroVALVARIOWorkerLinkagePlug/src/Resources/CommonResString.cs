/*
 * Gives the plugin's string resources a single ResourceManager, bound to the named resource in
 * this assembly.
 */
using System.Resources;

namespace Ralvero.VALVARIO.WorkerLinkagePlugin.Resources
{
    internal static class CommonResString
    {
        internal static ResourceManager ResourceManager { get; } =
            new ResourceManager("Ralvero.VALVARIO.WorkerLinkagePlugin.Resources.CommonResString", typeof(CommonResString).Assembly);
    }
}
