/*
 * Opens the plug-in's CommonResString resources in this assembly, which ViewerPlugin.ResStr reads
 * its strings through.
 */
using System.Resources;

namespace Ralvero.VALVARIO.WelderProductivityPlugin.Resources
{
    internal static class CommonResString
    {
        internal static ResourceManager ResourceManager { get; } =
            new ResourceManager("Ralvero.VALVARIO.WelderProductivityPlugin.Resources.CommonResString", typeof(CommonResString).Assembly);
    }
}
