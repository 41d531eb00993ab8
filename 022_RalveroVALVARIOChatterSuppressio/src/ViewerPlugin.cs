/*
 * Entry class of the chatter suppression plug-in. It gives a resource string lookup over
 * CommonResString and a menu list with no items.
 */
using System.Collections.Generic;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.ChatterSuppressionPrgPlugin.Resources;
using ViBa = Ralvero.VALVARIO.ViewerPluginBase;

namespace Ralvero.VALVARIO.ChatterSuppressionPrgPlugin
{
    /// <summary>ViewerPluginメインクラス</summary>
    public class ViewerPlugin : ViBa.ViewerPluginBase
    {
        public static ResString ResStr { get; } = new ResString(CommonResString.ResourceManager);

        /// <summary>
        /// A new, empty list is built on each call, so this plug-in adds no menu entries.
        /// </summary>
        public override IList<MenuItem> GetMenuItems() => new List<MenuItem>
        {
        };
    }
}
