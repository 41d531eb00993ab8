/*
 * Holds one machine's registration: identity, location chain, kind, and NC and logger settings.
 * ReadInner and WriteInner each build a fresh IniFlow that registers 29 properties in a fixed
 * order, then let that flow read or write the ini, so a new persisted property must be added both
 * to the class and to Flow. McStr joins Company, Factory, Building, LineName and Name with the
 * separator and drops the empty ones, so "Co", "", "B1", "", "M1" gives "Co,B1,M1". ToUwf_String
 * maps 1 to resource string 1, 0 to resource string 2, and any other number to "-".
 */
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;

namespace GalleVio
{
    /// <summary>機械の登録情報 (サーバーの機械一覧の1件)。</summary>
    public class MachineInfoKey : ConfigBase, IMachineInfoLite
    {
        /// <summary>
        /// New keys start with empty strings, false flags, zero capacity, MajorType Unknown and
        /// CutPathAddAxisIsPlus true.
        /// </summary>
        public MachineInfoKey() { }
        /// <summary>
        /// Copies src through ConfigBase.CopyFrom; ToMachineInfoKey relies on this to hand out a
        /// separate instance.
        /// </summary>
        public MachineInfoKey(MachineInfoKey src) { CopyFrom(src); }

        public string McId { get; set; } = "";
        public string Name { get; set; } = "";
        public string Country { get; set; } = "";
        public string Company { get; set; } = "";
        public string Factory { get; set; } = "";
        public string Building { get; set; } = "";
        public string LineName { get; set; } = "";
        public MachineMajorType MajorType { get; set; }
        public string McType { get; set; } = "";
        /// <summary>
        /// MachineShopName, RepresentativeMachineName, MachineTypeName and MachineNo are not
        /// registered in Flow below, unlike the properties around them.
        /// </summary>
        public string MachineShopName { get; set; } = "";
        public string RepresentativeMachineName { get; set; } = "";
        public string MachineTypeName { get; set; } = "";
        public string MachineNo { get; set; } = "";
        public string SerialNo { get; set; } = "";
        public string FocusType { get; set; } = "";
        public string CncType { get; set; } = "";
        public string CommType { get; set; } = "";
        public string NcLibGuid { get; set; } = "";
        public string LoggerVersion { get; set; } = "";
        public string EditUser { get; set; } = "";
        public string WireDiameter { get; set; } = "";
        public double ProcessCapacity { get; set; }
        public bool NcIsMazak { get; set; }
        public bool NcIsOsp { get; set; }
        public bool MachineMakerIsOM { get; set; }
        public bool ToolLifeMacroLinkEnable { get; set; }
        /// <summary>Axis added to the cut path graph, and whether its values count upward.</summary>
        public string CutPathAddAxisName { get; set; } = "";
        /// <summary>
        /// Starts true, the same value Flow passes for it.
        /// </summary>
        public bool CutPathAddAxisIsPlus { get; set; } = true;
        /// <summary>Shares its work process with other machines (their schedules come from the database).</summary>
        public bool SameWorkProcessMc { get; set; }
        public bool IsRemoteCameraEnabled { get; set; }
        /// <summary>The NC's least input increment and its unit switches, as the logger reads them from the NC.</summary>
        public GalleVio.Enums.NcMinimumUnitType NcMinimumUnit { get; set; }
        public bool DPI_Fanuc { get; set; }
        public bool IPR_IESP { get; set; }

        /// <summary>Wire diameters [mm] a welder can be set to.</summary>
        public static List<double> AllWireDiameters { get; } = new List<double> { 0.8, 0.9, 1.0, 1.2, 1.4, 1.6 };
        /// <summary>Wire protruding lengths [mm] a welder can be set to.</summary>
        public static List<double> AllProtrudingLengths { get; } = new List<double> { 10, 15, 20, 25 };

        /// <summary>The UWF (write filter) state of an edge device: 1 on, 0 off, anything else unknown ("-").</summary>
        public static string ToUwf_String(int uwfEnabled) =>
            uwfEnabled == 1 ? PipeApp.ResStr.Get(nameof(MachineInfoKey), 1) : uwfEnabled == 0 ? PipeApp.ResStr.Get(nameof(MachineInfoKey), 2) : "-";

        /// <summary>
        /// Returns a new instance through the copy constructor, so setting properties on the result
        /// leaves this key unchanged.
        /// </summary>
        public MachineInfoKey ToMachineInfoKey() => new MachineInfoKey(this);

        /// <summary>所属と名前を sep で繋ぐ (空の項目は飛ばす)。</summary>
        public string McStr(string sep = ",") => string.Join(sep, new[] { Company, Factory, Building, LineName, Name }.Where(x => !string.IsNullOrEmpty(x)));

        /// <summary>
        /// Built anew on every access and bound to this instance. The second argument of each Add
        /// equals the property's initial value: "" for text, false for flags, 0.0 for
        /// ProcessCapacity, Unknown for MajorType, and true for CutPathAddAxisIsPlus. Keep the two
        /// in step when adding a property.
        /// </summary>
        IniFlow<MachineInfoKey> Flow
        {
            get
            {
                var ret = new IniFlow<MachineInfoKey>(this);
                ret.Add(x => x.McId, "");
                ret.Add(x => x.Name, "");
                ret.Add(x => x.Country, "");
                ret.Add(x => x.Company, "");
                ret.Add(x => x.Factory, "");
                ret.Add(x => x.Building, "");
                ret.Add(x => x.LineName, "");
                // Unknown is the first member, so it is also default(MachineMajorType).
                ret.Add(x => x.MajorType, MachineMajorType.Unknown);
                ret.Add(x => x.McType, "");
                ret.Add(x => x.FocusType, "");
                ret.Add(x => x.CncType, "");
                ret.Add(x => x.CommType, "");
                ret.Add(x => x.NcLibGuid, "");
                ret.Add(x => x.SerialNo, "");
                ret.Add(x => x.LoggerVersion, "");
                ret.Add(x => x.EditUser, "");
                ret.Add(x => x.WireDiameter, "");
                ret.Add(x => x.ProcessCapacity, 0.0);
                ret.Add(x => x.NcIsMazak, false);
                ret.Add(x => x.NcIsOsp, false);
                ret.Add(x => x.MachineMakerIsOM, false);
                ret.Add(x => x.ToolLifeMacroLinkEnable, false);
                ret.Add(x => x.CutPathAddAxisName, "");
                ret.Add(x => x.CutPathAddAxisIsPlus, true);
                ret.Add(x => x.SameWorkProcessMc, false);
                ret.Add(x => x.IsRemoteCameraEnabled, false);
                // default(...) is the enum's zero value, which is also what an unset property
                // holds.
                ret.Add(x => x.NcMinimumUnit, default(GalleVio.Enums.NcMinimumUnitType));
                ret.Add(x => x.DPI_Fanuc, false);
                ret.Add(x => x.IPR_IESP, false);
                return ret;
            }
        }
        /// <summary>
        /// Reads every registered property from ini and returns the flow's result.
        /// </summary>
        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);
        /// <summary>
        /// Passes the all flag to the flow unchanged.
        /// </summary>
        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);
    }
}
