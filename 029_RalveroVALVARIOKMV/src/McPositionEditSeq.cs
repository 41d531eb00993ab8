/*
 * Edits the pin location of one machine through Program.Service. Select lets the user pick another
 * machine from the database list.
 */
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using System.Linq;

namespace Ralvero.VALVARIO.KMV
{
    class McPositionEditSeq : PositionEditSeqBase
    {
        MachineInfo Mc { get; set; }

        public McPositionEditSeq(MachineInfo mc, double zoom = 10, Ralvero.VALVARIO.KMLib.Controls.MapType mapType = Ralvero.VALVARIO.KMLib.Controls.MapType.roadmap) : base(zoom,mapType)
        {
            this.Mc = mc;
        }

        public override string TargetTitle => ResStr(1);
        /// <summary>
        /// Mc is cast to MachineInfoKey to get its id and display string; the parts of the display
        /// string are joined with ",".
        /// </summary>
        public override string TargetName => ((GalleVio.MachineInfoKey)Mc).McStr(",");
        public override void Reset()
        {
            var pins = Program.Service.GetPinLocationByMcId(new System.Collections.Generic.List<string>() { ((GalleVio.MachineInfoKey)Mc).McId });
            // Only the first pin returned is used; with no pin the location falls back to a
            // default LatLng.
            LatLng = pins.FirstOrDefault()?.LatLng ?? new LatLng();
        }
        public override bool HasTarget => !((GalleVio.MachineInfoKey)Mc).McStr(",").IsNullOrWhiteSpace();
        public override void Select()
        {
            var mcs = Program.DbManager.GetMcList(true,true,false,false,true);
            // The current machine is passed in with the list, and a null pick cancels the
            // sequence.
            Mc = MachineInfoMixIn.SelectItem(mcs.ToList(), Form, Mc).IfNullThenCancel();
        }

        public override void Register(LatLng latLng)
        {
            LatLng = latLng;
            // UpdatePinLocation takes longitude before latitude.
            Program.Service.UpdatePinLocation((Mc as GalleVio.MachineInfoKey).McId, LatLng.Lng, LatLng.Lat);
        }

        public override void Delete()
        {
            // Unlike the sensor and device variants, clearing uses a dedicated delete call; the
            // local LatLng is not reset.
            Program.Service.DeleteMcPosition((Mc as GalleVio.MachineInfoKey).McId);
        }

        static string ResStr(int no) => Program.ResStr.Get("PositionEditSeq", no);
    }
}
