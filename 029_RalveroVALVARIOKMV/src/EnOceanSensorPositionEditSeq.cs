/*
 * Edits the map location of one EnOcean sensor through Program.Service. The sensor is fixed at
 * construction, so the selection step is turned off. Each location is stored against both the
 * sensor id and its machine id.
 */
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.EdgeDevices;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.KMV
{
    class EnOceanSensorPositionEditSeq : PositionEditSeqBase
    {
        EnOceanSensorInfo Info { get; set; }

        public EnOceanSensorPositionEditSeq(EnOceanSensorInfo info, double zoom = 10, Ralvero.VALVARIO.KMLib.Controls.MapType mapType = Ralvero.VALVARIO.KMLib.Controls.MapType.roadmap) : base(zoom, mapType)
        {
            Info = info;
        }

        public override string TargetTitle => ResStr(3);
        public override string TargetName => Info.Name;

        /// <summary>
        /// The sensor cannot be changed, so Select below is left empty.
        /// </summary>
        public override bool CanSelect => false;

        public override void Reset()
        {
            var locations = Program.Service.GetEnOceanSensorLocations(new System.Collections.Generic.List<string>() { Info.Id });
            LatLng = locations.ValueOrDefault(Info.Id) ?? new LatLng();
        }
        /// <summary>
        /// Whether a sensor exists depends on DeviceId, not on the Name shown as TargetName.
        /// </summary>
        public override bool HasTarget => !Info.DeviceId.IsNullOrWhiteSpace();
        public override void Select()
        {
        }

        public override void Register(LatLng latLng)
        {
            LatLng = latLng;
            // The location is keyed by both the machine id and the sensor id and recorded as
            // manually set.
            Program.Service.SetSensorLocation(new GalleVio.ServiceArgses.SetSensorLocationArgs(){
                McId = Info.McId,
                SensorId = Info.Id,
                Location = LatLng,
                Type = EnOceanSensorLocationType.Manual
            });
        }

        public override void Delete()
        {
            // Clearing stores an empty LatLng as a manual location; the local LatLng is not reset.
            Program.Service.SetSensorLocation(new GalleVio.ServiceArgses.SetSensorLocationArgs()
            {
                McId = Info.McId,
                SensorId = Info.Id,
                Location =  new LatLng(),
                Type = EnOceanSensorLocationType.Manual
            });
        }
        static string ResStr(int no) => Program.ResStr.Get("PositionEditSeq", no);
    }
}
