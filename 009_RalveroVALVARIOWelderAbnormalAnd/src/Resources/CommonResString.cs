/*
 * Gives the andon plugin's string resources one shared ResourceManager, bound to the named
 * resource in this assembly.
 */
using System.Resources;

namespace Ralvero.VALVARIO.WelderAbnormalAndonPlugin.Resources
{
    internal static class CommonResString
    {
        internal static ResourceManager ResourceManager { get; } =
            new ResourceManager("Ralvero.VALVARIO.WelderAbnormalAndonPlugin.Resources.CommonResString", typeof(CommonResString).Assembly);
    }
}
