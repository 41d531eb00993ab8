/*
 * Registers a viewer plug-in with a single menu item in the measurement category that adds a new
 * DataForm to the viewer as a child form. Init and Term do nothing and report success.
 */
using System.Collections.Generic;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.EnOceanSensorDataPlugin.Resources;
using ViBa = Ralvero.VALVARIO.ViewerPluginBase;

namespace Ralvero.VALVARIO.EnOceanSensorDataPlugin;

/// <summary>ViewerPluginメインクラス: one menu item opening the sensor data form.</summary>
public class ViewerPlugin : ViBa.ViewerPluginBase
{
    public static ResString ResStr { get; } = new ResString(CommonResString.ResourceManager);

    public override string Name => GetType().GetAssemblyName();

    /// <summary>
    /// The item's text and description are resource entries 1 and 2 under the ViewerPlugin key.
    /// </summary>
    public override IList<MenuItem> GetMenuItems() => new List<MenuItem>
    {
        new MenuItem(ResStr.Get(nameof(ViewerPlugin), 1), () => ViBa.Program.Viewer.AddChildForm(new DataForm()), null, 30000, MenuCategory.Meas, ResStr.Get(nameof(ViewerPlugin), 2)),
    };

    public override bool Init() => true;

    public override bool Term() => true;
}
