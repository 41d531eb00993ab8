/*
 * Main class of the welder productivity viewer plug-in; GetMenuItems returns a new empty list on
 * each call, so it offers no menu items.
 */
using System.Collections.Generic;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.WelderProductivityPlugin.Resources;
using ViBa = Ralvero.VALVARIO.ViewerPluginBase;

namespace Ralvero.VALVARIO.WelderProductivityPlugin
{
    /// <summary>ViewerPluginメインクラス</summary>
    public partial class ViewerPlugin : ViBa.ViewerPluginBase
    {
        public override IList<MenuItem> GetMenuItems() => new List<MenuItem>
        {
        };
    }
}
