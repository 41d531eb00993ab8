/*
 * Gives the plug-in one static ResString over the CommonResString resource manager.
 */
using Ralvero.Common;
using Ralvero.VALVARIO.WelderProductivityPlugin.Resources;

namespace Ralvero.VALVARIO.WelderProductivityPlugin
{
    public partial class ViewerPlugin
    {
        public static ResString ResStr { get; } = new ResString(CommonResString.ResourceManager);
    }
}
