/*
 * Resource manager for the plug-in's string table, read through ViewerPlugin.ResStr.
 */
using System.Resources;

namespace Ralvero.VALVARIO.ObjectAiLearnPlugin.Resources
{
    internal static class CommonResString
    {
        internal static ResourceManager ResourceManager { get; } =
            new ResourceManager("Ralvero.VALVARIO.ObjectAiLearnPlugin.Resources.CommonResString", typeof(CommonResString).Assembly);
    }
}
