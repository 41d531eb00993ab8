/*
 * Registers one menu item that opens the edge device management form in the viewer. The form's
 * sequence gets ShowAndonAction, which starts a new AndonSeq for the given device IDs each time it
 * runs, so the status board is reached from that form.
 */
using System.Collections.Generic;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.ManageEdgeDevices;
using Ralvero.VALVARIO.EdgeDeviceStatusPlugin.Andons;
using Ralvero.VALVARIO.EdgeDeviceStatusPlugin.Resources;
using ViBa = Ralvero.VALVARIO.ViewerPluginBase;

namespace Ralvero.VALVARIO.EdgeDeviceStatusPlugin
{
    /// <summary>ViewerPluginメインクラス: the edge device list, whose menu opens the status board.</summary>
    public class ViewerPlugin : ViBa.ViewerPluginBase
    {
        public static ResString ResStr { get; } = new ResString(CommonResString.ResourceManager);

        public override IList<MenuItem> GetMenuItems() => new List<MenuItem>
        {
            new MenuItem(ResStr.Get(nameof(ViewerPlugin), 1), ShowEdgeDevices),
        };

        static void ShowEdgeDevices()
        {
            var seq = new ManageEdgeDeviceSeq { ShowAndonAction = ids => new AndonSeq().Show(ids) };
            ViBa.Program.Viewer.AddChildForm(seq.CreateForm());
        }
    }
}
