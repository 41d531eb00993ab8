/*
 * Opens the andon plug-in's CommonResString resources in this assembly for ViewerPlugin.ResStr.
 */
using System.Resources;

namespace Ralvero.VALVARIO.AndonPlugin.Resources
{
    internal static class CommonResString
    {
        internal static ResourceManager ResourceManager { get; } =
            new ResourceManager("Ralvero.VALVARIO.AndonPlugin.Resources.CommonResString", typeof(CommonResString).Assembly);
    }
}
