/*
 * Gives the assembly's ResourceManager for the CommonResString resources, created once when the
 * class is first used.
 */
using System.Resources;

namespace Ralvero.VALVARIO.RemoteCameraPlugin.Resources
{
    internal static class CommonResString
    {
        internal static ResourceManager ResourceManager { get; } =
            new ResourceManager("Ralvero.VALVARIO.RemoteCameraPlugin.Resources.CommonResString", typeof(CommonResString).Assembly);
    }
}
