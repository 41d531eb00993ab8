/*
 * Exposes one resource manager over the assembly's CommonResString resources, which the plugin's
 * ResString reads.
 */
using System.Resources;

namespace Ralvero.VALVARIO.AbnormalDetectionAiPlugin.Resources
{
    internal static class CommonResString
    {
        internal static ResourceManager ResourceManager { get; } =
            new ResourceManager("Ralvero.VALVARIO.AbnormalDetectionAiPlugin.Resources.CommonResString", typeof(CommonResString).Assembly);
    }
}
