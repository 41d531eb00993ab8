using System.Resources;

namespace Ralvero.VALVARIO.WorkEnvironmentAndonPlugin.Resources
{
    internal static class CommonResString
    {
        internal static ResourceManager ResourceManager { get; } =
            new ResourceManager("Ralvero.VALVARIO.WorkEnvironmentAndonPlugin.Resources.CommonResString", typeof(CommonResString).Assembly);
    }
}
