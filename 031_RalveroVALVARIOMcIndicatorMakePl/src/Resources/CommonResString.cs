/*
 * Loads this plug-in's localized strings from the embedded CommonResString resources of its own
 * assembly. It is built once, when the class is first used.
 */
using System.Resources;

namespace Ralvero.VALVARIO.McIndicatorMakePlugin.Resources
{
    internal static class CommonResString
    {
        internal static ResourceManager ResourceManager { get; } =
            new ResourceManager("Ralvero.VALVARIO.McIndicatorMakePlugin.Resources.CommonResString", typeof(CommonResString).Assembly);
    }
}
