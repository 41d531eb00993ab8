/*
 * Resource manager reading the library's common string table from this assembly, made once.
 */
using System.Resources;

namespace Ralvero.Common.Resources
{
    internal static class CommonResString
    {
        internal static ResourceManager ResourceManager { get; } =
            new ResourceManager("Ralvero.Common.Resources.CommonResString", typeof(CommonResString).Assembly);
    }
}
