/*
 * Edits the map location of one edge device, reading and writing it through Program.Service on
 * behalf of the base class's form. Select can swap the target for another device that is still in
 * use.
 */
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.EdgeDevices;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;
using System.Linq;

namespace Ralvero.VALVARIO.KMV
{
    class EdgeDevicePositionEditSeq : PositionEditSeqBase
    {

        EdgeDeviceMngInfo Info { get; set; }

        public EdgeDevicePositionEditSeq(EdgeDeviceMngInfo info, double zoom = 10, Ralvero.VALVARIO.KMLib.Controls.MapType mapType = Ralvero.VALVARIO.KMLib.Controls.MapType.roadmap) : base(zoom,mapType)
        {
            this.Info = info;
        }

        public override string TargetTitle => ResStr(2);
        public override string TargetName => Info.RunningPcName;
        public override void Reset()
        {
            var locations = Program.Service.GetEdgeDeviceLocations(new System.Collections.Generic.List<string>() { Info.Id });
            // A device with no stored location falls back to a default LatLng.
            LatLng = locations.ValueOrDefault(Info.Id) ?? new LatLng();
        }
        /// <summary>
        /// A device counts as a target only when it has a running PC name, the same value shown as
        /// TargetName.
        /// </summary>
        public override bool HasTarget => !Info.RunningPcName.IsNullOrWhiteSpace();
        public override void Select()
        {
            // The list offers only devices not marked disused, with the current device passed in
            // alongside it; a failed pick turns into a cancel.
            var result = EdgeDeviceMngInfoMixIn.Select(
                    Program.Service.GetEdgeDeviceMngInfoList()
                        .Where(x => x.DeviceDisused.Not())
                        .ToList(),
                    new[] { Info }, Form, 1)
                .IfFailThenCancel();
            // An empty result cancels the sequence; otherwise the first chosen device becomes the
            // new target.
            if (result.IsNullOrEmpty()) Program.ThrowCancel();
            Info = result.FirstOrDefault();
        }

        public override void Register(LatLng latLng)
        {
            LatLng = latLng;
            Program.Service.SetEdgeDeviceLocation(new SetEdgeDeviceLocationArgs()
            {
                EdgeDeviceId = Info.Id,
                Location = LatLng,
                Type = EdgeDeviceLocationType.Manual
            });
        }

        public override void Delete()
        {
            // Clearing writes an empty LatLng as a manual location; the local LatLng property
            // keeps its value.
            Program.Service.SetEdgeDeviceLocation(new SetEdgeDeviceLocationArgs()
            {
                EdgeDeviceId = Info.Id,
                Location = new LatLng(),
                Type = EdgeDeviceLocationType.Manual
            });
        }
        static string ResStr(int no) => Program.ResStr.Get("PositionEditSeq", no);
    }
}
