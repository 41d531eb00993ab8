/*
 * Maps each CutResultTrendType to a running number, storage key, display name and unit, answers
 * group-membership questions, and builds the ordered kind lists used for reading data. The static
 * constructor generates the numbered channel groups by parsing built member names and copies each
 * group into a hash set. As its last step it caches every kind's number in NoDic by running GetNo
 * over all of them. The Is... tests answer from the sets, while numbering and the read lists use
 * the ordered lists. Key and Name append No to a base text for channels 2 to 8. Name and Unit fall
 * back to group tests for the numbered sensor kinds.
 */
using System.Linq;
using Ralvero.Common;
using Ralvero.Common.Data;
using GalleVio;
using GalleVio.Enums;

namespace Ralvero.VALVARIO.KMLib.Enums
{
    /// <summary>
    /// モデルトレンドタイプ
    /// </summary>
    public static class CutResultTrendTypeMixIn
    {
        #region Fields

        #region Info
        /// <summary>
        /// Supplies the full value list behind GetAll and the fallback names used by Key, and by
        /// Name for the FFT-CSV kinds.
        /// </summary>
        private static EnumInfo<CutResultTrendType> Info { get; }
        #endregion

        #region CutTorques
        /// <summary>
        /// 切削トルクリスト
        /// </summary>
        public static System.Collections.ObjectModel.ReadOnlyCollection<CutResultTrendType> CutTorques { get; }
        /// <summary>
        /// Each group is kept twice: a read-only list that fixes the order and so the running
        /// number (GetNo uses IndexOf on it), and a hash set that answers the Is... checks in
        /// constant time. Both must hold exactly the same members. A kind added to only one of them
        /// either gets a number but fails its Is... check, or passes the check but is numbered as
        /// if it were in no group.
        /// </summary>
        private static System.Collections.Generic.HashSet<CutResultTrendType> CutTorquesHashSet { get; }
        #endregion

        #region CutForceRaws
        /// <summary>
        /// CendW切削動力計リスト
        /// </summary>
        public static System.Collections.ObjectModel.ReadOnlyCollection<CutResultTrendType> CutForceRaws { get; }
        /// <summary>
        /// Same members as CutForceRaws. IsCutForceRaw answers from it, and through that test
        /// IsSpindleData, IsCutLoad and CutForceRawTypes depend on it too, so a kind missing here
        /// disappears from all four at once.
        /// </summary>
        private static System.Collections.Generic.HashSet<CutResultTrendType> CutForceRawsHashSet { get; }
        #endregion

        #region MainAxisRevs
        /// <summary>
        /// 主軸回転数リスト
        /// </summary>
        public static System.Collections.ObjectModel.ReadOnlyCollection<CutResultTrendType> MainAxisRevs { get; }
        /// <summary>
        /// Same members as MainAxisRevs: MainAxisRev and MainAxisRev2 to MainAxisRev8.
        /// IsMainAxisRev reads it, and MainAxisSpeedTypes filters GetAll with that test, so the
        /// spindle-speed block of GetAllReadEnums comes from this set.
        /// </summary>
        private static System.Collections.Generic.HashSet<CutResultTrendType> MainAxisRevsHashSet { get; }
        #endregion

        #region SpmeterValues
        /// <summary>
        /// 切削動力計リスト
        /// </summary>
        public static System.Collections.ObjectModel.ReadOnlyCollection<CutResultTrendType> SpmeterValues { get; }
        /// <summary>
        /// Same members as SpmeterValues, read by IsSpmeterValue and, through it, by
        /// SpmeterValueTypes. It holds SpmeterValue1 to SpmeterValue8 only; the bare Spmeter kind
        /// is not a member and so is not treated as a spindle meter channel by those helpers.
        /// </summary>
        private static System.Collections.Generic.HashSet<CutResultTrendType> SpmeterValuesHashSet { get; }
        #endregion

        #region CutForces
        /// <summary>
        /// 切削動力計リスト
        /// </summary>
        public static System.Collections.ObjectModel.ReadOnlyCollection<CutResultTrendType> CutForces { get; }
        /// <summary>
        /// Same members as CutForces, read by IsCutForce. It contains the bare CutForce as well as
        /// CutForce2 to CutForce8, because Group leaves entry 1 of a "-" format group without a
        /// digit.
        /// </summary>
        private static System.Collections.Generic.HashSet<CutResultTrendType> CutForcesHashSet { get; }
        #endregion

        #region DataN
        /// <summary>
        /// Data001 to Data100 in order. A kind's index plus one is its running number: GetNo uses
        /// this for numbering, and GetDataN uses it in reverse to turn a number back into a kind,
        /// so the order of this list must not change.
        /// </summary>
        public static System.Collections.ObjectModel.ReadOnlyCollection<CutResultTrendType> DataNs { get; }
        /// <summary>
        /// Same members as DataNs, read by IsDataN. GetNo, Name and Unit all test DataN before any
        /// other group, and IsMinusSupport and IsNcPathValue accept every member.
        /// </summary>
        private static System.Collections.Generic.HashSet<CutResultTrendType> DataNsHashSet { get; }
        /// <summary>
        /// The first ten data channels, Data001 to Data010, taken from DataNs in the static
        /// constructor. It has no hash set and no Is... test in this class, so it serves only as a
        /// list to enumerate.
        /// </summary>
        public static System.Collections.ObjectModel.ReadOnlyCollection<CutResultTrendType> HighPriorityDataNs { get; }
        #endregion

        #region PowerN
        /// <summary>
        /// Power1 to Power10, built with the plain number format, so even the first entry carries
        /// its digit. PowerMeter3P is not a member, which is why Unit, IsMinusSupport and
        /// GetSameScaleTypes each mention it on its own.
        /// </summary>
        public static System.Collections.ObjectModel.ReadOnlyCollection<CutResultTrendType> PowerNs { get; }
        /// <summary>
        /// Same members as PowerNs, read by IsPowerN. GetNo tests it second, after DataN, and Name
        /// formats resource 265 with the running number for these kinds.
        /// </summary>
        private static System.Collections.Generic.HashSet<CutResultTrendType> PowerNsHashSet { get; }
        #endregion

        #region TemperatureN
        /// <summary>
        /// Temperature1 to Temperature10. Name formats resource 266 with the running number and
        /// Unit returns resource 268, so both the name and the unit follow the display language.
        /// </summary>
        public static System.Collections.ObjectModel.ReadOnlyCollection<CutResultTrendType> TemperatureNs { get; }
        /// <summary>
        /// Read by IsTemperatureN. IsMinusSupport does not test this group, so temperature channels
        /// return false there.
        /// </summary>
        private static System.Collections.Generic.HashSet<CutResultTrendType> TemperatureNsHashSet { get; }
        #endregion

        #region HumidityN
        /// <summary>
        /// Humidity1 to Humidity10, shown through resource 267 and given the fixed unit "%".
        /// </summary>
        public static System.Collections.ObjectModel.ReadOnlyCollection<CutResultTrendType> HumidityNs { get; }
        /// <summary>
        /// Read by IsHumidityN, which GetNo, IsNcPathValue, Name and Unit all use.
        /// </summary>
        private static System.Collections.Generic.HashSet<CutResultTrendType> HumidityNsHashSet { get; }
        #endregion

        #region ResistanceN
        /// <summary>
        /// Resistance1 to Resistance10, named through resource 275 and given the unit from resource
        /// 276.
        /// </summary>
        public static System.Collections.ObjectModel.ReadOnlyCollection<CutResultTrendType> ResistanceNs { get; }
        /// <summary>
        /// Read by IsResistanceN; GetNo tests it after humidity and before the axis groups.
        /// </summary>
        private static System.Collections.Generic.HashSet<CutResultTrendType> ResistanceNsHashSet { get; }
        #endregion

        #region Pm1N
        /// <summary>
        /// Pm1N1 to Pm1N10. The prefix already ends in N and Group appends the plain number, so
        /// Group("Pm1N", 1, 10) parses "Pm1N1" through "Pm1N10".
        /// </summary>
        public static System.Collections.ObjectModel.ReadOnlyCollection<CutResultTrendType> Pm1Ns { get; }
        /// <summary>
        /// Read by IsPm1N. GetNo numbers these inside this list, so Pm1N3 at index 2 gets 3, and
        /// Name formats resource 301 with that number.
        /// </summary>
        private static System.Collections.Generic.HashSet<CutResultTrendType> Pm1NsHashSet { get; }
        #endregion

        #region Pm2point5N
        /// <summary>
        /// Pm2point5N1 to Pm2point5N10, named through resource 302.
        /// </summary>
        public static System.Collections.ObjectModel.ReadOnlyCollection<CutResultTrendType> Pm2point5Ns { get; }
        /// <summary>
        /// Read by IsPm2point5N; GetNo and Name check it right after IsPm1N.
        /// </summary>
        private static System.Collections.Generic.HashSet<CutResultTrendType> Pm2point5NsHashSet { get; }
        #endregion

        #region Pm4N
        /// <summary>
        /// Pm4N1 to Pm4N10, named through resource 303.
        /// </summary>
        public static System.Collections.ObjectModel.ReadOnlyCollection<CutResultTrendType> Pm4Ns { get; }
        /// <summary>
        /// Read by IsPm4N for numbering and naming within the 4 size.
        /// </summary>
        private static System.Collections.Generic.HashSet<CutResultTrendType> Pm4NsHashSet { get; }
        #endregion

        #region Pm10N
        /// <summary>
        /// Pm10N1 to Pm10N10, named through resource 304; they are the last ten entries of PmNs.
        /// </summary>
        public static System.Collections.ObjectModel.ReadOnlyCollection<CutResultTrendType> Pm10Ns { get; }
        /// <summary>
        /// Read by IsPm10N, the last PM size that GetNo and Name check.
        /// </summary>
        private static System.Collections.Generic.HashSet<CutResultTrendType> Pm10NsHashSet { get; }
        #endregion

        #region PmN
        /// <summary>
        /// The four size lists joined in the order 1, 2.5, 4, 10, forty entries in all: Pm1N1 at
        /// index 0, Pm2point5N1 at 10, Pm4N1 at 20 and Pm10N1 at 30. It is used for reading order,
        /// units and scale groups, never for numbering.
        /// </summary>
        public static System.Collections.ObjectModel.ReadOnlyCollection<CutResultTrendType> PmNs { get; }
        /// <summary>
        /// Read by IsPmN, which IsNcPathValue and Unit use where the size does not matter; every PM
        /// size gets the unit "mg/m3".
        /// </summary>
        private static System.Collections.Generic.HashSet<CutResultTrendType> PmNsHashSet { get; }
        #endregion

        #region AccMps2XN
        /// <summary>
        /// AccMps2X1 to AccMps2X10 with plain digits, named through resource 305.
        /// </summary>
        public static System.Collections.ObjectModel.ReadOnlyCollection<CutResultTrendType> AccMps2XNs { get; }
        /// <summary>
        /// Read by IsAccMps2XN; GetNo, Name and IsNcPathValue check the three axes in the order X,
        /// Y, Z.
        /// </summary>
        private static System.Collections.Generic.HashSet<CutResultTrendType> AccMps2XNsHashSet { get; }
        #endregion

        #region AccMps2YN
        /// <summary>
        /// AccMps2Y1 to AccMps2Y10, named through resource 306.
        /// </summary>
        public static System.Collections.ObjectModel.ReadOnlyCollection<CutResultTrendType> AccMps2YNs { get; }
        /// <summary>
        /// Read by IsAccMps2YN; a Y channel is numbered inside this list only.
        /// </summary>
        private static System.Collections.Generic.HashSet<CutResultTrendType> AccMps2YNsHashSet { get; }
        #endregion

        #region AccMps2ZN
        /// <summary>
        /// AccMps2Z1 to AccMps2Z10, named through resource 307.
        /// </summary>
        public static System.Collections.ObjectModel.ReadOnlyCollection<CutResultTrendType> AccMps2ZNs { get; }
        /// <summary>
        /// Read by IsAccMps2ZN, the last acceleration test in GetNo, IsNcPathValue and Name.
        /// </summary>
        private static System.Collections.Generic.HashSet<CutResultTrendType> AccMps2ZNsHashSet { get; }
        #endregion

        #region AccMps2XyzN
        /// <summary>
        /// The three per-axis lists. Entry i of each list has running number i+1, so the same index
        /// refers to the same channel number on X, Y and Z.
        /// </summary>
        public static (System.Collections.ObjectModel.ReadOnlyCollection<CutResultTrendType> X, System.Collections.ObjectModel.ReadOnlyCollection<CutResultTrendType> Y, System.Collections.ObjectModel.ReadOnlyCollection<CutResultTrendType> Z) AccMps2XyzNs { get; }
        #endregion

        #region AccMps2N
        /// <summary>
        /// The X, Y and Z lists joined in that order, thirty entries: AccMps2X1 at index 0,
        /// AccMps2Y1 at 10 and AccMps2Z1 at 20. Reading order and scale grouping use it, while
        /// numbering uses the per-axis lists.
        /// </summary>
        public static System.Collections.ObjectModel.ReadOnlyCollection<CutResultTrendType> AccMps2Ns { get; }
        /// <summary>
        /// Read by IsAccMps2N, which Unit uses to give every axis the unit "m/s^2".
        /// </summary>
        private static System.Collections.Generic.HashSet<CutResultTrendType> AccMps2NsHashSet { get; }
        #endregion

        #region SensorCurrentN
        /// <summary>
        /// SensorCurrent1 to SensorCurrent10, unit "mA". GetAllReadEnums reads them, but they are
        /// not part of SensorDatas, which carries only the conversion channels.
        /// </summary>
        public static System.Collections.ObjectModel.ReadOnlyCollection<CutResultTrendType> SensorCurrentNs { get; }
        /// <summary>
        /// Read by IsSensorCurrentN; GetNo tests the plain current group before the voltage group
        /// and before both conversion groups.
        /// </summary>
        private static System.Collections.Generic.HashSet<CutResultTrendType> SensorCurrentNsHashSet { get; }
        #endregion

        #region SensorCurrentConversionN
        /// <summary>
        /// Built with the "-" format, so entry 1 is the bare SensorCurrentConversion and the others
        /// are SensorCurrentConversion2 to SensorCurrentConversion10. GetNo still gives the bare
        /// kind 1, through IndexOf.
        /// </summary>
        public static System.Collections.ObjectModel.ReadOnlyCollection<CutResultTrendType> SensorCurrentConversionNs { get; }
        /// <summary>
        /// Read by IsSensorCurrentConversionN; these channels are unitless in Unit and are named
        /// through resource 309.
        /// </summary>
        private static System.Collections.Generic.HashSet<CutResultTrendType> SensorCurrentConversionNsHashSet { get; }
        #endregion

        #region SensorVoltN
        /// <summary>
        /// SensorVolt1 to SensorVolt10, unit "mV", named through resource 310.
        /// </summary>
        public static System.Collections.ObjectModel.ReadOnlyCollection<CutResultTrendType> SensorVoltNs { get; }
        /// <summary>
        /// Read by IsSensorVoltN; like the plain current channels, these are read but are not in
        /// SensorDatas.
        /// </summary>
        private static System.Collections.Generic.HashSet<CutResultTrendType> SensorVoltNsHashSet { get; }
        #endregion

        #region SensorVoltConversionN
        /// <summary>
        /// Same "-" format as the current conversions: the bare SensorVoltConversion, then
        /// SensorVoltConversion2 to SensorVoltConversion10.
        /// </summary>
        public static System.Collections.ObjectModel.ReadOnlyCollection<CutResultTrendType> SensorVoltConversionNs { get; }
        /// <summary>
        /// Read by IsSensorVoltConversionN; unitless in Unit and named through resource 311.
        /// </summary>
        private static System.Collections.Generic.HashSet<CutResultTrendType> SensorVoltConversionNsHashSet { get; }
        #endregion

        #region FFTAggregation
        /// <summary>
        /// FftAggregate1 to FftAggregate10. Name shows them as FFT001 to FFT010, built from the
        /// running number rather than taken from a resource.
        /// </summary>
        public static System.Collections.ObjectModel.ReadOnlyCollection<CutResultTrendType> FftAggregateNs { get; }
        /// <summary>
        /// Read by IsFftAggregateN. These kinds are unitless, and they count as NC path values,
        /// unlike AccXFft and the other single FFT kinds.
        /// </summary>
        private static System.Collections.Generic.HashSet<CutResultTrendType> FftAggregateNsHashSet { get; }
        #endregion

        #region AxisNAngle
        /// <summary>
        /// Axis1Angle to Axis8Angle: Group places the number between the prefix "Axis" and the
        /// suffix "Angle".
        /// </summary>
        public static System.Collections.ObjectModel.ReadOnlyCollection<CutResultTrendType> AxisNAngles { get; }
        /// <summary>
        /// Read by IsAxisNAngle. IsMinusSupport accepts every member, and Unit gives them resource
        /// 201, the same unit as the rotary axes.
        /// </summary>
        private static System.Collections.Generic.HashSet<CutResultTrendType> AxisNAnglesHashSet { get; }
        #endregion

        #region AxisNTorque
        /// <summary>
        /// Axis1Torque to Axis8Torque, built the same way with the suffix "Torque"; their unit is
        /// "%".
        /// </summary>
        public static System.Collections.ObjectModel.ReadOnlyCollection<CutResultTrendType> AxisNTorques { get; }
        /// <summary>
        /// Read by IsAxisNTorque; GetNo tests it right after the angle group.
        /// </summary>
        private static System.Collections.Generic.HashSet<CutResultTrendType> AxisNTorquesHashSet { get; }
        #endregion

        #region SensorData
        /// <summary>
        /// Power, temperature, humidity, resistance, all PM, all acceleration, both conversion
        /// groups and the data channels, joined in that order, 230 kinds. It has no hash set and no
        /// membership test in this class.
        /// </summary>
        public static System.Collections.ObjectModel.ReadOnlyCollection<CutResultTrendType> SensorDatas { get; }
        #endregion

        #region HandlingRobot
        /// <summary>
        /// Every kind whose name starts with "Xyz", in Info's order. It is collected by name rather
        /// than listed, so a new kind named Xyz... joins it, and with it IsMinusSupport, without
        /// edits here.
        /// </summary>
        private static System.Collections.ObjectModel.ReadOnlyCollection<CutResultTrendType> HandlingRobots { get; }
        /// <summary>
        /// Built from HandlingRobots after the name filter has run; IsHandlingRobotTrend reads it.
        /// </summary>
        private static System.Collections.Generic.HashSet<CutResultTrendType> HandlingRobotsHashSet { get; }
        #endregion

        #region OtherMinusSasupport
        /// <summary>
        /// The kinds outside any group that IsMinusSupport accepts: 24 machine, work, tool-offset,
        /// robot and Euler axes.
        /// </summary>
        private static System.Collections.ObjectModel.ReadOnlyCollection<CutResultTrendType> OtherMinusSupports { get; }
        /// <summary>
        /// Last check in IsMinusSupport, reached only when none of the group tests there matched.
        /// </summary>
        private static System.Collections.Generic.HashSet<CutResultTrendType> OtherMinusSupportsHashSet { get; }
        #endregion

        #endregion

        #region Constructor
        /// <summary>
        /// Runs once, before any member of the class is used. The order inside is required: Info
        /// first, because HandlingRobots and NoDic read it; then the lists; then the hash sets
        /// copied from them; then NoDic, because GetNo reads both lists and sets, and a set that is
        /// still null would throw. An exception anywhere here makes every later use of the class
        /// throw TypeInitializationException.
        /// </summary>
        static CutResultTrendTypeMixIn()
        {
            Info = new EnumInfo<CutResultTrendType>();
            // Group builds prefix + number + suffix for each n from 'from' to 'to' and parses the
            // result into a kind. With format "-", entry 1 has no digits and the rest have plain
            // digits: Group("CutTorque", 1, 8, "", "-") gives CutTorque, CutTorque2, ...,
            // CutTorque8. With "000", Group("Data", 1, 100, "", "000") gives Data001 to Data100.
            // With the default "", every entry gets plain digits, for example Power1. Enum.Parse
            // throws on a name that is not a member, so the enum must contain every generated
            // name.
            System.Collections.ObjectModel.ReadOnlyCollection<CutResultTrendType> Group(string prefix, int from, int to, string suffix = "", string format = "")
                => Enumerable.Range(from, to - from + 1).Select(n => (CutResultTrendType)System.Enum.Parse(typeof(CutResultTrendType), prefix + (n == 1 && format == "-" ? "" : n.ToString(format == "-" ? "" : format)) + suffix)).ToList().AsReadOnly();
            // Join concatenates the lists in argument order into a new read-only list. It keeps
            // any duplicates and enumerates its inputs at once, so each input must already be set.
            System.Collections.ObjectModel.ReadOnlyCollection<CutResultTrendType> Join(params System.Collections.Generic.IEnumerable<CutResultTrendType>[] lists)
                => lists.SelectMany(x => x).ToList().AsReadOnly();
            // Entry 1 of the "-" format is the bare name, so CutTorques holds CutTorque and
            // CutTorque2 to CutTorque8, and IsCutTorque is true for the single-channel kind as
            // well.
            CutTorques = Group("CutTorque", 1, 8, "", "-");
            // CutForceRawData, then CutForceRawData2 to CutForceRawData8.
            CutForceRaws = Group("CutForceRawData", 1, 8, "", "-");
            // MainAxisRev, then MainAxisRev2 to MainAxisRev8.
            MainAxisRevs = Group("MainAxisRev", 1, 8, "", "-");
            // No format argument here, so the names are SpmeterValue1 to SpmeterValue8 and the
            // bare Spmeter kind stays outside the group.
            SpmeterValues = Group("SpmeterValue", 1, 8);
            // CutForce, then CutForce2 to CutForce8, again with the bare kind as entry 1.
            CutForces = Group("CutForce", 1, 8, "", "-");
            // Three-digit padding: n = 7 gives "Data007" and n = 100 gives "Data100".
            DataNs = Group("Data", 1, 100, "", "000");
            // Take(10) on the hundred-entry DataNs gives Data001 to Data010, so this line has to
            // follow the DataNs assignment.
            HighPriorityDataNs = DataNs.Take(10).ToList().AsReadOnly();
            // From here most groups use the default format, so each entry carries its digit:
            // Power1, Power2, ..., Power10.
            PowerNs = Group("Power", 1, 10);
            // Temperature, humidity and resistance follow the same plain pattern. The order of
            // these assignments does not matter, since each Group call reads nothing but the enum.
            TemperatureNs = Group("Temperature", 1, 10);
            HumidityNs = Group("Humidity", 1, 10);
            ResistanceNs = Group("Resistance", 1, 10);
            // The PM prefixes already end in N, so Pm1N with n = 4 parses "Pm1N4".
            Pm1Ns = Group("Pm1N", 1, 10);
            Pm2point5Ns = Group("Pm2point5N", 1, 10);
            Pm4Ns = Group("Pm4N", 1, 10);
            Pm10Ns = Group("Pm10N", 1, 10);
            // Join runs after the four size lists exist. The result has forty entries, ten per
            // size, in the order 1, 2.5, 4, 10.
            PmNs = Join(Pm1Ns, Pm2point5Ns, Pm4Ns, Pm10Ns);
            // The three acceleration axes use plain digits as well, so n = 2 gives AccMps2X2,
            // AccMps2Y2 and AccMps2Z2. The tuple and the joined list below need all three first.
            AccMps2XNs = Group("AccMps2X", 1, 10);
            AccMps2YNs = Group("AccMps2Y", 1, 10);
            AccMps2ZNs = Group("AccMps2Z", 1, 10);
            // The tuple holds references to the same three read-only lists as the per-axis
            // properties, not copies of them.
            AccMps2XyzNs = (AccMps2XNs, AccMps2YNs, AccMps2ZNs);
            // Thirty entries: the ten X channels, then the ten Y channels, then the ten Z
            // channels.
            AccMps2Ns = Join(AccMps2XNs, AccMps2YNs, AccMps2ZNs);
            // Plain current and voltage channels keep the default format, so their first entries
            // are SensorCurrent1 and SensorVolt1, unlike the conversion groups beside them.
            SensorCurrentNs = Group("SensorCurrent", 1, 10);
            // Conversion groups use the "-" format, so the first entry is the bare
            // SensorCurrentConversion, with no digit.
            SensorCurrentConversionNs = Group("SensorCurrentConversion", 1, 10, "", "-");
            SensorVoltNs = Group("SensorVolt", 1, 10);
            SensorVoltConversionNs = Group("SensorVoltConversion", 1, 10, "", "-");
            // FftAggregate1 to FftAggregate10 with plain digits; no joined list built in this
            // constructor includes them.
            FftAggregateNs = Group("FftAggregate", 1, 10);
            // Suffix form: n = 3 parses "Axis3Angle".
            AxisNAngles = Group("Axis", 1, 8, "Angle");
            // Same range as the angles, so Axis1Torque to Axis8Torque line up one to one with
            // Axis1Angle to Axis8Angle by running number.
            AxisNTorques = Group("Axis", 1, 8, "Torque");
            // Must follow every group it joins, because Join enumerates them immediately and a
            // null input would throw. With the present sizes it holds 10 + 10 + 10 + 10 + 40 + 30
            // + 10 + 10 + 100 = 230 kinds.
            SensorDatas = Join(PowerNs, TemperatureNs, HumidityNs, ResistanceNs, PmNs, AccMps2Ns, SensorCurrentConversionNs, SensorVoltConversionNs, DataNs);
            // Selected from Info's full list by name prefix, so it needs Info and follows Info's
            // order.
            HandlingRobots = Info.GetAll().Where(x => x.ToString().StartsWith("Xyz")).ToList().AsReadOnly();
            // Six axes each for machine, work and tool offset, plus RobotX, RobotY, RobotZ and
            // EulerA to EulerC: 24 kinds.
            OtherMinusSupports = List.New(CutResultTrendType.X, CutResultTrendType.Y, CutResultTrendType.Z, CutResultTrendType.A, CutResultTrendType.B, CutResultTrendType.C,
                CutResultTrendType.WorkX, CutResultTrendType.WorkY, CutResultTrendType.WorkZ, CutResultTrendType.WorkA, CutResultTrendType.WorkB, CutResultTrendType.WorkC,
                CutResultTrendType.TOffsetMachineX, CutResultTrendType.TOffsetMachineY, CutResultTrendType.TOffsetMachineZ, CutResultTrendType.TOffsetMachineA, CutResultTrendType.TOffsetMachineB, CutResultTrendType.TOffsetMachineC,
                CutResultTrendType.RobotX, CutResultTrendType.RobotY, CutResultTrendType.RobotZ, CutResultTrendType.EulerA, CutResultTrendType.EulerB, CutResultTrendType.EulerC).AsReadOnly();
            // The hash sets are built only after every list is final. Each is a copy made once, so
            // a set and its list agree because both come from the same finished list here.
            CutTorquesHashSet = new System.Collections.Generic.HashSet<CutResultTrendType>(CutTorques);
            // The sets for the five spindle-channel groups come first. The order among the set
            // assignments does not matter, since each one reads only its own finished list.
            CutForceRawsHashSet = new System.Collections.Generic.HashSet<CutResultTrendType>(CutForceRaws);
            MainAxisRevsHashSet = new System.Collections.Generic.HashSet<CutResultTrendType>(MainAxisRevs);
            SpmeterValuesHashSet = new System.Collections.Generic.HashSet<CutResultTrendType>(SpmeterValues);
            CutForcesHashSet = new System.Collections.Generic.HashSet<CutResultTrendType>(CutForces);
            // DataNs gets a set, but HighPriorityDataNs and SensorDatas get none.
            DataNsHashSet = new System.Collections.Generic.HashSet<CutResultTrendType>(DataNs);
            PowerNsHashSet = new System.Collections.Generic.HashSet<CutResultTrendType>(PowerNs);
            TemperatureNsHashSet = new System.Collections.Generic.HashSet<CutResultTrendType>(TemperatureNs);
            HumidityNsHashSet = new System.Collections.Generic.HashSet<CutResultTrendType>(HumidityNs);
            ResistanceNsHashSet = new System.Collections.Generic.HashSet<CutResultTrendType>(ResistanceNs);
            Pm1NsHashSet = new System.Collections.Generic.HashSet<CutResultTrendType>(Pm1Ns);
            Pm2point5NsHashSet = new System.Collections.Generic.HashSet<CutResultTrendType>(Pm2point5Ns);
            Pm4NsHashSet = new System.Collections.Generic.HashSet<CutResultTrendType>(Pm4Ns);
            Pm10NsHashSet = new System.Collections.Generic.HashSet<CutResultTrendType>(Pm10Ns);
            // PmNsHashSet is copied from the joined list, so it answers for all forty PM kinds at
            // once.
            PmNsHashSet = new System.Collections.Generic.HashSet<CutResultTrendType>(PmNs);
            AccMps2XNsHashSet = new System.Collections.Generic.HashSet<CutResultTrendType>(AccMps2XNs);
            AccMps2YNsHashSet = new System.Collections.Generic.HashSet<CutResultTrendType>(AccMps2YNs);
            AccMps2ZNsHashSet = new System.Collections.Generic.HashSet<CutResultTrendType>(AccMps2ZNs);
            // Likewise, this set answers for all thirty acceleration kinds.
            AccMps2NsHashSet = new System.Collections.Generic.HashSet<CutResultTrendType>(AccMps2Ns);
            SensorCurrentNsHashSet = new System.Collections.Generic.HashSet<CutResultTrendType>(SensorCurrentNs);
            SensorCurrentConversionNsHashSet = new System.Collections.Generic.HashSet<CutResultTrendType>(SensorCurrentConversionNs);
            SensorVoltNsHashSet = new System.Collections.Generic.HashSet<CutResultTrendType>(SensorVoltNs);
            SensorVoltConversionNsHashSet = new System.Collections.Generic.HashSet<CutResultTrendType>(SensorVoltConversionNs);
            FftAggregateNsHashSet = new System.Collections.Generic.HashSet<CutResultTrendType>(FftAggregateNs);
            AxisNAnglesHashSet = new System.Collections.Generic.HashSet<CutResultTrendType>(AxisNAngles);
            AxisNTorquesHashSet = new System.Collections.Generic.HashSet<CutResultTrendType>(AxisNTorques);
            // HandlingRobotsHashSet copies the name-filtered list, so its contents follow the
            // enum's Xyz members.
            HandlingRobotsHashSet = new System.Collections.Generic.HashSet<CutResultTrendType>(HandlingRobots);
            OtherMinusSupportsHashSet = new System.Collections.Generic.HashSet<CutResultTrendType>(OtherMinusSupports);
            // Last step: GetNo runs once for each kind from Info, and the results are cached, so
            // No is only a lookup. This line must stay after every list and set, since GetNo reads
            // them. ToDictionary throws on a repeated key, so Info.GetAll must list each kind
            // once.
            NoDic = Info.GetAll().ToDictionary(x => x, x => x.GetNo());
        }
        #endregion

        #region Methods

        #region GetAll
        /// <summary>
        /// 全ての列挙値を取得する。
        /// </summary>
        /// <returns>全値</returns>
        public static System.Collections.Generic.List<CutResultTrendType> GetAll()
        {
            // The other list helpers start from this list, so its order determines the order of
            // their results.
            return Info.GetAll();
        }
        /// <summary>
        /// Returns GetAll minus the four kinds that GetFftList returns; the remaining kinds keep
        /// GetAll's order.
        /// </summary>
        public static System.Collections.Generic.List<CutResultTrendType> GetAllNonFft()
        {
            // The removals act on the list returned by GetAll.
            var ret = GetAll();
            // Only the four FFT kinds are removed, so AeFftCsv and WelderFftCsv remain.
            // List.Remove drops the first match and does nothing when the kind is absent.
            ret.Remove(CutResultTrendType.AccXFft);
            ret.Remove(CutResultTrendType.AccYFft);
            ret.Remove(CutResultTrendType.AccZFft);
            ret.Remove(CutResultTrendType.AeFft);
            return ret;
        }

        /// <summary>
        /// McPrgModalG and Machine012 are list-value kinds too, so they are dropped here as well.
        /// </summary>
        public static System.Collections.Generic.List<CutResultTrendType> GetAllNonFft_ListValue()
        {
            // This also removes ModalG, ModalM, AeFftCsv and WelderFftCsv, keeping only kinds for
            // which IsListValueType is false.
            return GetAllNonFft().Where(x => !x.IsListValueType()).ToList();
        }

        // 計測データで、上書き読み込みするトレンド種別
        public static System.Collections.Generic.List<CutResultTrendType> OverlayReadEnums()
        {
            // The result is ordered as follows: the literal kinds, then the CutForce, CutTorque
            // and CutForceRaw groups, then the remaining fixed kinds, then PowerNs, then DataNs,
            // then the two AI kinds. Unlike GetAllReadEnums, this list does not go through
            // RemoveOverlap. A kind listed here and also returned by a group helper (for example
            // CutForce, if CutForces contains it) therefore appears twice.
            var ret = new System.Collections.Generic.List<CutResultTrendType>
            {
                CutResultTrendType.CutForce,
                CutResultTrendType.CutTorque,
                CutResultTrendType.CutForceRawData,
                CutResultTrendType.FanucLoadTorque,
                CutResultTrendType.Spmeter,
            };
            // Adds the eight CutForce kinds in Info's order rather than in the order of CutForces.
            ret.AddRange(CutForceTypes());
            // The eight CutTorque kinds, again in Info's order.
            ret.AddRange(CutTorqueTypes());
            // The eight CutForceRawData kinds, in Info's order.
            ret.AddRange(CutForceRawTypes());
            // From here the fixed kinds go in one at a time, in the order written, and this is the
            // order callers receive.
            ret.Add(CutResultTrendType.MillingMainAxisLoad);
            // The welding kinds follow: WelderCurrent, WelderCurrent2 and WelderVolt, then
            // LoadCurrent. Only these welder kinds are overlay-read, not SetCurrent or SetVolt.
            ret.Add(CutResultTrendType.WelderCurrent);
            ret.Add(CutResultTrendType.WelderCurrent2);
            ret.Add(CutResultTrendType.WelderVolt);
            ret.Add(CutResultTrendType.LoadCurrent);
            // The laser and power meter kinds, then the two wire feed rates and the three sensor
            // positions.
            ret.Add(CutResultTrendType.LaserOutput);
            ret.Add(CutResultTrendType.RingSensor);
            ret.Add(CutResultTrendType.FocusPosition);
            ret.Add(CutResultTrendType.PowerMeter);
            ret.Add(CutResultTrendType.WireFeedRate1);
            ret.Add(CutResultTrendType.WireFeedRate2);
            ret.Add(CutResultTrendType.SensX);
            ret.Add(CutResultTrendType.SensY);
            ret.Add(CutResultTrendType.SensZ);
            // The three standard-deviation kinds go in after the sensor positions; Ch4StdDev is
            // not among them.
            ret.Add(CutResultTrendType.CurrentStdDev);
            ret.Add(CutResultTrendType.VoltStdDev);
            ret.Add(CutResultTrendType.LoadCurrentStdDev);
            // Im, then the six load meters in the order X, Y, Z, B, A, C.
            ret.Add(CutResultTrendType.Im);
            ret.Add(CutResultTrendType.LoadMeterX);
            ret.Add(CutResultTrendType.LoadMeterY);
            ret.Add(CutResultTrendType.LoadMeterZ);
            ret.Add(CutResultTrendType.LoadMeterB);
            ret.Add(CutResultTrendType.LoadMeterA);
            ret.Add(CutResultTrendType.LoadMeterC);
            // Only X, Y, Z and the three robot positions are overlay-read. Unlike GetAllReadEnums,
            // the rotary, work and tool-offset axes are not in this list.
            ret.Add(CutResultTrendType.X);
            ret.Add(CutResultTrendType.Y);
            ret.Add(CutResultTrendType.Z);
            ret.Add(CutResultTrendType.RobotX);
            ret.Add(CutResultTrendType.RobotY);
            ret.Add(CutResultTrendType.RobotZ);
            ret.Add(CutResultTrendType.PowerMeter3P);   //パワーメータ
            // All ten power channels, then all hundred data channels. Temperature, humidity,
            // resistance, PM, acceleration and the sensor current and voltage groups are not
            // included.
            ret.AddRange(PowerNs);
            ret.AddRange(DataNs);
            // The AI value and its threshold close the list, after the data channels.
            ret.Add(CutResultTrendType.AiAbnormalValue);
            ret.Add(CutResultTrendType.AiAbnormalThreshold);
            // A new list is built on each call, so callers may change it without touching any
            // shared state.
            return ret;
        }
        /// <summary>
        /// It filters the full read list, so each call costs a complete GetAllReadEnums build plus
        /// one IsNcPathValue check per kind, and it returns a new list each time.
        /// </summary>
        public static System.Collections.Generic.List<CutResultTrendType> OverlayReadAllEnums()
        {
            // Keeps the order of GetAllReadEnums and drops read kinds that are not NC path values.
            // AccX, AccY, AccZ, AE, the FFT kinds, RbSearchGap and RbPoseMeter are among those
            // dropped.
            return GetAllReadEnums().Where(x => x.IsNcPathValue()).ToList();
        }
        /// <summary>
        /// Every call rebuilds the list from scratch, including four filters over GetAll, so
        /// nothing is shared between callers or cached between calls. The literal block fixes the
        /// front of the list, and everything after it is appended in the order written.
        /// </summary>
        public static System.Collections.Generic.List<CutResultTrendType> GetAllReadEnums()
        {
            // The order built here is the order callers see. The literal block comes first, then
            // the spindle-channel groups, then sensor groups, spindle kinds, the FFT aggregate
            // group, position kinds and the process-monitor kinds.
            var ret = new System.Collections.Generic.List<CutResultTrendType>()
            {
                CutResultTrendType.CutForce, CutResultTrendType.CutForceRawData,
                CutResultTrendType.CutTorque, CutResultTrendType.Spmeter,
                CutResultTrendType.FeedRate, CutResultTrendType.MainAxisRev,
                CutResultTrendType.X, CutResultTrendType.Y, CutResultTrendType.Z,
                CutResultTrendType.WorkX, CutResultTrendType.WorkY, CutResultTrendType.WorkZ,
                CutResultTrendType.ModalF, CutResultTrendType.ModalS,
                CutResultTrendType.TOffsetMachineX, CutResultTrendType.TOffsetMachineY, CutResultTrendType.TOffsetMachineZ,
                CutResultTrendType.LoadMeterX, CutResultTrendType.LoadMeterY, CutResultTrendType.LoadMeterZ, CutResultTrendType.LoadMeterB, CutResultTrendType.LoadMeterA, CutResultTrendType.LoadMeterC,
                CutResultTrendType.ModalG, CutResultTrendType.ModalM,
                CutResultTrendType.MainAxisRevOverride, CutResultTrendType.FeedOverride2, CutResultTrendType.SecondFeedOverride2, CutResultTrendType.FeedOverrideCancel,
                CutResultTrendType.CalcFeedOverride2, CutResultTrendType.CalcMainAxisOverride, CutResultTrendType.FeedRatePerRev,
            };
            // MainAxisSpeedTypes and the three helpers after it filter GetAll, so their members
            // arrive in Info's order rather than in the order of their own lists.
            ret.AddRange(MainAxisSpeedTypes());
            // The eight CutForce kinds in Info's order; the bare CutForce is also in the literal
            // block above.
            ret.AddRange(CutForceTypes());
            // CutForceRawData and its channels 2 to 8, then the torque channels on the next line.
            ret.AddRange(CutForceRawTypes());
            ret.AddRange(CutTorqueTypes());
            // MillingMainAxisLoad sits between the torque channels and the SpmeterValue group.
            ret.Add(CutResultTrendType.MillingMainAxisLoad);
            // SpmeterValue1 to SpmeterValue8; the bare Spmeter appears only in the literal block.
            ret.AddRange(SpmeterValueTypes());
            // One fixed block, in the order written: accelerometer and AE kinds with their FFT
            // kinds, the B axis kinds, robot and slide positions, U/V/W/J/K/L positions, welding,
            // laser and robot-arm kinds, and the search and judgement kinds.
            ret.AddRange(new[] { CutResultTrendType.AccX, CutResultTrendType.AccY, CutResultTrendType.AccZ, CutResultTrendType.AE,
                CutResultTrendType.AccXFft, CutResultTrendType.AccYFft, CutResultTrendType.AccZFft,
                CutResultTrendType.B, CutResultTrendType.WorkB, CutResultTrendType.TOffsetMachineB, CutResultTrendType.AeFft,
                CutResultTrendType.RobotSp, CutResultTrendType.RobotX, CutResultTrendType.RobotY, CutResultTrendType.RobotZ,
                CutResultTrendType.EulerA, CutResultTrendType.EulerB, CutResultTrendType.EulerC,
                CutResultTrendType.SlideR, CutResultTrendType.SlideS, CutResultTrendType.SlideT,
                CutResultTrendType.PosU, CutResultTrendType.PosV, CutResultTrendType.PosW,
                CutResultTrendType.PosJ, CutResultTrendType.PosK, CutResultTrendType.PosL,
                CutResultTrendType.WelderCurrent, CutResultTrendType.WelderCurrent2, CutResultTrendType.SetCurrent, CutResultTrendType.WelderVolt, CutResultTrendType.SetVolt, CutResultTrendType.LoadCurrent,
                CutResultTrendType.SensX, CutResultTrendType.SensY, CutResultTrendType.SensZ,
                CutResultTrendType.CurrentStdDev, CutResultTrendType.VoltStdDev, CutResultTrendType.LoadCurrentStdDev, CutResultTrendType.Im,
                CutResultTrendType.WireFeedRate1, CutResultTrendType.WireFeedRate2, CutResultTrendType.Speed, CutResultTrendType.WvAmp, CutResultTrendType.WvFreq, CutResultTrendType.SensAimX, CutResultTrendType.SensAimZ,
                CutResultTrendType.ModalSRaw, CutResultTrendType.ModalSMPerMin, CutResultTrendType.ModalFRaw, CutResultTrendType.ModalFRev,
                CutResultTrendType.IsG96, CutResultTrendType.IsG94, CutResultTrendType.MainAxisRevMPerMin,
                CutResultTrendType.SearchGap,
                CutResultTrendType.A, CutResultTrendType.C,
                CutResultTrendType.WorkA, CutResultTrendType.WorkC, CutResultTrendType.TOffsetMachineA, CutResultTrendType.TOffsetMachineC,
                CutResultTrendType.OpMode,
                CutResultTrendType.LiftR,CutResultTrendType.LiftS,CutResultTrendType.LiftT,
                CutResultTrendType.PosUCurrent,
                CutResultTrendType.PosVCurrent,
                CutResultTrendType.PosWCurrent,
                CutResultTrendType.FocusPosition,
                CutResultTrendType.RingSensor,
                CutResultTrendType.LaserOutput,
                CutResultTrendType.PowerMeter,
                CutResultTrendType.RbArmSp1,
                CutResultTrendType.RbArmSp2,
                CutResultTrendType.RbArmSp3,
                CutResultTrendType.RbArmSp4,
                CutResultTrendType.RbArmSp5,
                CutResultTrendType.RbArmSp6,
                CutResultTrendType.RbArmSp7,
                CutResultTrendType.RbArmSp8,
                CutResultTrendType.RbArmSp9,
                CutResultTrendType.RbArmSp10,
                CutResultTrendType.RbArmSp11,
                CutResultTrendType.RbArmSp12,
                CutResultTrendType.SearchSftX, CutResultTrendType.SearchSftY, CutResultTrendType.SearchSftZ,
                CutResultTrendType.ArcFailed, CutResultTrendType.Ch4, CutResultTrendType.Ch4StdDev, CutResultTrendType.GasCheck,
                CutResultTrendType.AirCutJudge,
                CutResultTrendType.RbSearchGap,
                CutResultTrendType.RbPoseMeter,
            });

            // PowerMeter3P sits between DataNs and PowerNs and is not part of PowerNs. It has to
            // be added separately here and in every other place that treats it like a power
            // channel.
            ret.AddRange(DataNs);
            ret.Add(CutResultTrendType.PowerMeter3P);
            ret.AddRange(PowerNs);
            // Temperature, humidity and resistance, ten channels each.
            ret.AddRange(TemperatureNs);
            ret.AddRange(HumidityNs);
            ret.AddRange(ResistanceNs);
            // PmNs covers all PM sizes and AccMps2Ns covers all three axes, so the per-size and
            // per-axis lists are not added on their own.
            ret.AddRange(PmNs);
            ret.AddRange(AccMps2Ns);
            // Both the plain current channels and their conversions go in here, unlike
            // SensorDatas, which holds only the conversion forms.
            ret.AddRange(SensorCurrentNs);
            ret.AddRange(SensorCurrentConversionNs);
            // The plain voltage channels, then the voltage conversions.
            ret.AddRange(SensorVoltNs);
            ret.AddRange(SensorVoltConversionNs);

            // LoopCnt separates the sensor groups from the axis and spindle block that follows.
            ret.Add(CutResultTrendType.LoopCnt);

            // Axis angles, then the spindle H kinds, then axis torques, then the spindle load and
            // torque kinds, each in the order written.
            ret.AddRange(AxisNAngles);
            // The six spindle H kinds, in the same order as their name resources 281 to 286.
            ret.Add(CutResultTrendType.Spindle1H);
            ret.Add(CutResultTrendType.Spindle1R1H);
            ret.Add(CutResultTrendType.Spindle1R2H);
            ret.Add(CutResultTrendType.Spindle2H);
            ret.Add(CutResultTrendType.Spindle2R1H);
            ret.Add(CutResultTrendType.Spindle2R2H);
            // Axis1Torque to Axis8Torque go between the H kinds and the spindle load kinds.
            ret.AddRange(AxisNTorques);
            // Spindle load kinds, then spindle torque kinds, six each, in the order of their name
            // resources 287 to 298.
            ret.Add(CutResultTrendType.Spindle1R1Ld);
            ret.Add(CutResultTrendType.Spindle1R2Ld);
            ret.Add(CutResultTrendType.Spindle2R1Ld);
            ret.Add(CutResultTrendType.Spindle2R2Ld);
            ret.Add(CutResultTrendType.Spindle1Ld);
            ret.Add(CutResultTrendType.Spindle2Ld);
            ret.Add(CutResultTrendType.Spindle1R1Trq);
            ret.Add(CutResultTrendType.Spindle1R2Trq);
            ret.Add(CutResultTrendType.Spindle2R1Trq);
            ret.Add(CutResultTrendType.Spindle2R2Trq);
            ret.Add(CutResultTrendType.Spindle1Trq);
            ret.Add(CutResultTrendType.Spindle2Trq);
            // ToolAngle comes before ToolAngleInterval here, the reverse of the order of their
            // resource numbers in Name.
            ret.Add(CutResultTrendType.ToolAngle);
            ret.Add(CutResultTrendType.ToolAngleInterval);

            // The aggregate FFT channels go in as one group. The Xyz position kinds after them are
            // listed one by one, while HandlingRobots collects Xyz kinds by name.
            ret.AddRange(FftAggregateNs);
            // Eighteen Xyz position kinds in X, Y, Z triples; their names use resources 314 to 331
            // in this same order.
            ret.Add(CutResultTrendType.XyzAbsorefPositionX);
            ret.Add(CutResultTrendType.XyzAbsorefPositionY);
            ret.Add(CutResultTrendType.XyzAbsorefPositionZ);
            ret.Add(CutResultTrendType.XyzAbsorefPositionDiffX);
            ret.Add(CutResultTrendType.XyzAbsorefPositionDiffY);
            ret.Add(CutResultTrendType.XyzAbsorefPositionDiffZ);
            ret.Add(CutResultTrendType.XyzReturnposVisualX);
            ret.Add(CutResultTrendType.XyzReturnposVisualY);
            ret.Add(CutResultTrendType.XyzReturnposVisualZ);
            ret.Add(CutResultTrendType.XyzMeasurePositionX);
            ret.Add(CutResultTrendType.XyzMeasurePositionY);
            ret.Add(CutResultTrendType.XyzMeasurePositionZ);
            ret.Add(CutResultTrendType.XyzMeasurePositionDiffX);
            ret.Add(CutResultTrendType.XyzMeasurePositionDiffY);
            ret.Add(CutResultTrendType.XyzMeasurePositionDiffZ);
            ret.Add(CutResultTrendType.XyzReturnposResultX);
            ret.Add(CutResultTrendType.XyzReturnposResultY);
            ret.Add(CutResultTrendType.XyzReturnposResultZ);

            // The AI pair, then the remaining single kinds and the six process-monitor kinds, are
            // the last entries before RemoveOverlap.
            ret.Add(CutResultTrendType.AiAbnormalValue);
            ret.Add(CutResultTrendType.AiAbnormalThreshold);
            // DataGetFlag, FanucLoadTorque and OptimalSpeed come between the AI pair and the
            // process-monitor kinds.
            ret.Add(CutResultTrendType.DataGetFlag);
            ret.Add(CutResultTrendType.FanucLoadTorque);
            ret.Add(CutResultTrendType.OptimalSpeed);
            // The six process-monitor kinds, in the order of their name resources 338 to 343.
            ret.Add(CutResultTrendType.ProcsMonitorRun);
            ret.Add(CutResultTrendType.ProcsMonitorLimit);
            ret.Add(CutResultTrendType.ProcsMonitorCod);
            ret.Add(CutResultTrendType.ProcsMonitorSv);
            ret.Add(CutResultTrendType.ProcsMonitorHome);
            ret.Add(CutResultTrendType.ProcsMonitorRc);
            // Explicit entries can also come back from the group helpers (for example MainAxisRev
            // from MainAxisSpeedTypes, if MainAxisRevs contains it). The combined list goes
            // through RemoveOverlap as the last step.
            return ret.RemoveOverlap();
        }

        #endregion

        #region CutFftList
        /// <summary>
        /// A new list on every call, containing the same four kinds that GetAllNonFft removes.
        /// </summary>
        public static System.Collections.Generic.List<CutResultTrendType> GetFftList()
        {
            // The same four kinds, in the same order, as the removals in GetAllNonFft, and each of
            // them has a BaseType other than itself.
            return new System.Collections.Generic.List<CutResultTrendType> {
                CutResultTrendType.AccXFft,
                CutResultTrendType.AccYFft,
                CutResultTrendType.AccZFft,
                CutResultTrendType.AeFft
            };
        }
        #endregion


        #endregion

        #region No

        /// <summary>
        /// A cached lookup instead of a call to GetNo. C# runs the static constructor before this
        /// method can execute, so NoDic is already filled when it is read. For example, Power3.No()
        /// returns 3 and CutForce.No() returns 1.
        /// </summary>
        public static int No(this CutResultTrendType type)
        {
            // The number comes from NoDic, and a kind with no entry there yields 1. Every numbered
            // kind must therefore be present in NoDic, or its key and display name get suffix 1;
            // for example MainAxisRev5 would become "MainAxisRev1".
            return NoDic.ValueOrDefault(type, 1);
        }
        /// <summary>
        /// Filled once, as the last step of the static constructor, with an entry for each kind
        /// Info lists.
        /// </summary>
        private static System.Collections.Generic.Dictionary<CutResultTrendType, int> NoDic { get; }
        /// <summary>
        /// Computes the running number of a kind. Single, unnumbered kinds get 1, the 2-to-8
        /// spindle channels get their suffix, and any other kind gets its 1-based position in the
        /// first group below that contains it.
        /// </summary>
        private static int GetNo(this CutResultTrendType type)
        {
            // Kinds with a case here never reach the group lookups. MainAxisRev3 returns 3 from
            // its case, and IndexOf on MainAxisRevs would agree, since it sits at index 2.
            switch (type)
            {
                // Single-channel and unnumbered kinds get 1. SpmeterValue1 is in this block too,
                // while SpmeterValue2 to SpmeterValue8 take their digit from the cases below.
                case CutResultTrendType.CutForce:
                case CutResultTrendType.CutForceRawData:
                case CutResultTrendType.X:
                case CutResultTrendType.Y:
                case CutResultTrendType.Z:
                case CutResultTrendType.Current1:
                case CutResultTrendType.Current2:
                case CutResultTrendType.Current3:
                case CutResultTrendType.Current4:
                case CutResultTrendType.AccX:
                case CutResultTrendType.AccY:
                case CutResultTrendType.AccZ:
                case CutResultTrendType.AE:
                case CutResultTrendType.AccXFft:
                case CutResultTrendType.AccYFft:
                case CutResultTrendType.AccZFft:
                case CutResultTrendType.CutTorque:
                case CutResultTrendType.WorkX:
                case CutResultTrendType.WorkY:
                case CutResultTrendType.WorkZ:
                case CutResultTrendType.FeedRate:
                case CutResultTrendType.MainAxisRev:
                case CutResultTrendType.ModalF:
                case CutResultTrendType.ModalS:
                case CutResultTrendType.TOffsetMachineX:
                case CutResultTrendType.TOffsetMachineY:
                case CutResultTrendType.TOffsetMachineZ:
                case CutResultTrendType.LoadMeterX:
                case CutResultTrendType.LoadMeterY:
                case CutResultTrendType.LoadMeterZ:
                case CutResultTrendType.LoadMeterB:
                case CutResultTrendType.ModalG:
                case CutResultTrendType.ModalM:
                case CutResultTrendType.MainAxisRevOverride:
                case CutResultTrendType.FeedOverride2:
                case CutResultTrendType.FeedOverrideCancel:
                case CutResultTrendType.FeedRatePerRev:
                case CutResultTrendType.SpmeterValue1:
                case CutResultTrendType.RobotSp:
                case CutResultTrendType.RobotX:
                case CutResultTrendType.RobotY:
                case CutResultTrendType.RobotZ:
                case CutResultTrendType.EulerA:
                case CutResultTrendType.EulerB:
                case CutResultTrendType.EulerC:
                case CutResultTrendType.SlideR:
                case CutResultTrendType.SlideS:
                case CutResultTrendType.SlideT:
                case CutResultTrendType.PosU:
                case CutResultTrendType.PosV:
                case CutResultTrendType.PosW:
                case CutResultTrendType.PosJ:
                case CutResultTrendType.PosK:
                case CutResultTrendType.PosL:
                case CutResultTrendType.WelderCurrent:
                case CutResultTrendType.WelderVolt:
                case CutResultTrendType.LoadCurrent:
                case CutResultTrendType.SetCurrent:
                case CutResultTrendType.SensX:
                case CutResultTrendType.SensY:
                case CutResultTrendType.SensZ:
                case CutResultTrendType.SearchSftX:
                case CutResultTrendType.SearchSftY:
                case CutResultTrendType.SearchSftZ:
                case CutResultTrendType.SearchGap:
                case CutResultTrendType.CurrentStdDev:
                case CutResultTrendType.SetVolt:
                case CutResultTrendType.VoltStdDev:
                case CutResultTrendType.LoadCurrentStdDev:
                case CutResultTrendType.Ch4:
                case CutResultTrendType.Ch4StdDev:
                case CutResultTrendType.ArcFailed:
                case CutResultTrendType.GasCheck:
                case CutResultTrendType.Im:
                case CutResultTrendType.WireFeedRate1:
                case CutResultTrendType.WireFeedRate2:
                case CutResultTrendType.Speed:
                case CutResultTrendType.WvAmp:
                case CutResultTrendType.WvFreq:
                case CutResultTrendType.SensAimX:
                case CutResultTrendType.SensAimZ:
                case CutResultTrendType.DataGetFlag:
                case CutResultTrendType.AiAbnormalValue:
                case CutResultTrendType.AiAbnormalThreshold:
                case CutResultTrendType.OpMode:
                case CutResultTrendType.LiftR:
                case CutResultTrendType.LiftS:
                case CutResultTrendType.LiftT:
                case CutResultTrendType.WelderCurrent2:
                case CutResultTrendType.PosUCurrent:
                case CutResultTrendType.PosVCurrent:
                case CutResultTrendType.PosWCurrent:
                case CutResultTrendType.FocusPosition:
                case CutResultTrendType.RingSensor:
                case CutResultTrendType.LaserOutput:
                case CutResultTrendType.PowerMeter:
                case CutResultTrendType.RbArmSp1:
                case CutResultTrendType.RbArmSp2:
                case CutResultTrendType.RbArmSp3:
                case CutResultTrendType.RbArmSp4:
                case CutResultTrendType.RbArmSp5:
                case CutResultTrendType.RbArmSp6:
                case CutResultTrendType.RbArmSp7:
                case CutResultTrendType.RbArmSp8:
                case CutResultTrendType.RbArmSp9:
                case CutResultTrendType.RbArmSp10:
                case CutResultTrendType.RbArmSp11:
                case CutResultTrendType.RbArmSp12:
                case CutResultTrendType.PowerMeter3P:
                case CutResultTrendType.Spmeter:
                case CutResultTrendType.LoadMeterA:
                case CutResultTrendType.LoadMeterC:
                case CutResultTrendType.LoopCnt:
                case CutResultTrendType.Spindle1H:
                case CutResultTrendType.Spindle1R1H:
                case CutResultTrendType.Spindle1R2H:
                case CutResultTrendType.Spindle2H:
                case CutResultTrendType.Spindle2R1H:
                case CutResultTrendType.Spindle2R2H:
                case CutResultTrendType.Spindle1R1Ld:
                case CutResultTrendType.Spindle1R2Ld:
                case CutResultTrendType.Spindle2R1Ld:
                case CutResultTrendType.Spindle2R2Ld:
                case CutResultTrendType.Spindle1Ld:
                case CutResultTrendType.Spindle2Ld:
                case CutResultTrendType.Spindle1R1Trq:
                case CutResultTrendType.Spindle1R2Trq:
                case CutResultTrendType.Spindle2R1Trq:
                case CutResultTrendType.Spindle2R2Trq:
                case CutResultTrendType.Spindle1Trq:
                case CutResultTrendType.Spindle2Trq:
                case CutResultTrendType.FanucLoadTorque:
                    return 1;

                // Channel 2 of each spindle group. WelderFftCsv also returns 2 here, while
                // AeFftCsv has no case anywhere in this switch.
                case CutResultTrendType.MainAxisRev2:
                case CutResultTrendType.CutForce2:
                case CutResultTrendType.CutTorque2:
                case CutResultTrendType.CutForceRawData2:
                case CutResultTrendType.SpmeterValue2:
                case CutResultTrendType.WelderFftCsv:
                    return 2;
                // Channel 3 of MainAxisRev, CutForce, CutTorque, CutForceRawData and SpmeterValue.
                case CutResultTrendType.MainAxisRev3:
                case CutResultTrendType.CutForce3:
                case CutResultTrendType.CutTorque3:
                case CutResultTrendType.CutForceRawData3:
                case CutResultTrendType.SpmeterValue3:
                    return 3;
                case CutResultTrendType.MainAxisRev4:
                case CutResultTrendType.CutForce4:
                case CutResultTrendType.CutTorque4:
                case CutResultTrendType.CutForceRawData4:
                case CutResultTrendType.SpmeterValue4:
                    // These numbered cases must agree with the digit in each member name, since
                    // Key and Name append No() to a shared base text.
                    return 4;
                // Channel 5: CutTorque5 gets 5, so Name shows ResStr(21) followed by "5".
                case CutResultTrendType.MainAxisRev5:
                case CutResultTrendType.CutForce5:
                case CutResultTrendType.CutTorque5:
                case CutResultTrendType.CutForceRawData5:
                case CutResultTrendType.SpmeterValue5:
                    return 5;
                // Channel 6: SpmeterValue6 gets 6, so Name shows "cnc_rdSpmeter Value6".
                case CutResultTrendType.MainAxisRev6:
                case CutResultTrendType.CutForce6:
                case CutResultTrendType.CutTorque6:
                case CutResultTrendType.CutForceRawData6:
                case CutResultTrendType.SpmeterValue6:
                    return 6;
                // Channel 7: CutForceRawData7 gets 7, so Key returns "CutForceRawData7".
                case CutResultTrendType.MainAxisRev7:
                case CutResultTrendType.CutForce7:
                case CutResultTrendType.CutTorque7:
                case CutResultTrendType.CutForceRawData7:
                case CutResultTrendType.SpmeterValue7:
                    return 7;
                // Channel 8 is the highest these groups have, and Group stops at 8 for them. A
                // ninth channel would need new cases here and in IsNcPathValue, Key, Name and
                // Unit, besides a wider Group range.
                case CutResultTrendType.MainAxisRev8:
                case CutResultTrendType.CutForce8:
                case CutResultTrendType.CutTorque8:
                case CutResultTrendType.CutForceRawData8:
                case CutResultTrendType.SpmeterValue8:
                    return 8;
                // Every kind without a case continues to the group lookups below.
                default:
                    break;
            }
            // The groups are tested in this order and the first match wins, so each kind should
            // belong to only one of them for its number to be unambiguous. Positions are 1-based:
            // the third entry of DataNs gives 3 and the first gives 1.
            if (IsDataN(type))
            {
                // DataNs is tested first. Data010 is at index 9 and gets 10.
                return DataNs.IndexOf(type) + 1;
            }
            if (IsPowerN(type))
            {
                // Power3 is at index 2 and gets 3.
                return PowerNs.IndexOf(type) + 1;
            }
            if (IsTemperatureN(type))
            {
                // Temperature10 is at index 9 and gets 10.
                return TemperatureNs.IndexOf(type) + 1;
            }
            if (IsHumidityN(type))
            {
                // Humidity and resistance channels are numbered the same way, position plus one.
                return HumidityNs.IndexOf(type) + 1;
            }
            if (IsResistanceN(type))
            {
                return ResistanceNs.IndexOf(type) + 1;
            }
            if (IsAxisNAngle(type))
            {
                // Axis5Angle is at index 4 and gets 5; Axis5Torque below gets 5 from its own list.
                return AxisNAngles.IndexOf(type) + 1;
            }
            if (IsAxisNTorque(type))
            {
                return AxisNTorques.IndexOf(type) + 1;
            }
            // PM kinds are numbered within their own size list, not within PmNs, so the first
            // entry of Pm10Ns is 1 just like the first entry of Pm1Ns.
            if (IsPm1N(type))    
            {
                // Pm1N4 is at index 3 and gets 4.
                return Pm1Ns.IndexOf(type) + 1;
            }
            if (IsPm2point5N(type))    
            {
                // Pm2point5N1 is at index 0 of its own list and gets 1, even though it is entry 11
                // of PmNs.
                return Pm2point5Ns.IndexOf(type) + 1;
            }
            if (IsPm4N(type))    
            {
                return Pm4Ns.IndexOf(type) + 1;
            }
            if (IsPm10N(type))    
            {
                // Pm10N7 is at index 6 of Pm10Ns and gets 7, although it sits at index 36 of PmNs.
                return Pm10Ns.IndexOf(type) + 1;
            }
            // Each axis has its own list, so the first X, the first Y and the first Z channel all
            // get number 1.
            if (IsAccMps2XN(type))
            {
                // AccMps2X10 is at index 9 and gets 10.
                return AccMps2XNs.IndexOf(type) + 1;
            }
            if (IsAccMps2YN(type))
            {
                // AccMps2Y2 gets 2 here; in the joined AccMps2Ns it would be at index 11.
                return AccMps2YNs.IndexOf(type) + 1;
            }
            if (IsAccMps2ZN(type))
            {
                return AccMps2ZNs.IndexOf(type) + 1;
            }
            if (IsSensorCurrentN(type))
            {
                // Plain sensor currents are numbered before the voltage group and before both
                // conversion groups.
                return SensorCurrentNs.IndexOf(type) + 1;
            }
            if (IsSensorVoltN(type))
            {
                // SensorVolt5 is at index 4 and gets 5.
                return SensorVoltNs.IndexOf(type) + 1;
            }
            if (IsSensorCurrentConversionN(type))
            {
                // The bare SensorCurrentConversion is at index 0 and gets 1, and
                // SensorCurrentConversion2 gets 2, so the number matches the digit in the name.
                return SensorCurrentConversionNs.IndexOf(type) + 1;
            }
            if (IsSensorVoltConversionN(type))
            {
                // The bare SensorVoltConversion gets 1 and SensorVoltConversion10 gets 10.
                return SensorVoltConversionNs.IndexOf(type) + 1;
            }
            if (IsFftAggregateN(type))
            {
                // IndexOf cannot return -1 here as long as the set and the list hold the same
                // kinds; a kind in the set but not in the list would get 0.
                return FftAggregateNs.IndexOf(type) + 1;
            }

            // A kind that neither the switch nor any group matches, such as AeFft or AeFftCsv,
            // falls through to 1.
            return 1;
        }
        #endregion

        #region IsNcPathValue
        /// <summary>
        /// Decides which read kinds OverlayReadAllEnums keeps: the explicit switch is checked
        /// first, then the numbered groups, and anything else is false. The switch covers kinds
        /// with fixed names and the group tests cover the generated channels, so a newly generated
        /// group needs a test added here, or its kinds drop out of OverlayReadAllEnums.
        /// </summary>
        public static bool IsNcPathValue(this CutResultTrendType type)
        {
            switch (type)
            {
                // Channels 2 to 8 of MainAxisRev, CutForce, CutTorque, CutForceRawData and
                // SpmeterValue have to be listed here, because no group test below covers those
                // five groups.
                case CutResultTrendType.CutForce:
                case CutResultTrendType.CutForceRawData:
                case CutResultTrendType.X:
                case CutResultTrendType.Y:
                case CutResultTrendType.Z:
                case CutResultTrendType.CutTorque:
                case CutResultTrendType.WorkX:
                case CutResultTrendType.WorkY:
                case CutResultTrendType.WorkZ:
                case CutResultTrendType.FeedRate:
                case CutResultTrendType.MainAxisRev:
                case CutResultTrendType.ModalF:
                case CutResultTrendType.ModalS:
                case CutResultTrendType.TOffsetMachineX:
                case CutResultTrendType.TOffsetMachineY:
                case CutResultTrendType.TOffsetMachineZ:
                case CutResultTrendType.LoadMeterX:
                case CutResultTrendType.LoadMeterY:
                case CutResultTrendType.LoadMeterZ:
                case CutResultTrendType.LoadMeterB:
                case CutResultTrendType.ModalG:
                case CutResultTrendType.ModalM:
                case CutResultTrendType.MainAxisRev2:
                case CutResultTrendType.CutForce2:
                case CutResultTrendType.CutTorque2:
                case CutResultTrendType.CutForceRawData2:
                case CutResultTrendType.MainAxisRev3:
                case CutResultTrendType.CutForce3:
                case CutResultTrendType.CutTorque3:
                case CutResultTrendType.CutForceRawData3:
                case CutResultTrendType.MainAxisRev4:
                case CutResultTrendType.CutForce4:
                case CutResultTrendType.CutTorque4:
                case CutResultTrendType.CutForceRawData4:
                case CutResultTrendType.MainAxisRev5:
                case CutResultTrendType.CutForce5:
                case CutResultTrendType.CutTorque5:
                case CutResultTrendType.CutForceRawData5:
                case CutResultTrendType.MainAxisRev6:
                case CutResultTrendType.CutForce6:
                case CutResultTrendType.CutTorque6:
                case CutResultTrendType.CutForceRawData6:
                case CutResultTrendType.MainAxisRev7:
                case CutResultTrendType.CutForce7:
                case CutResultTrendType.CutTorque7:
                case CutResultTrendType.CutForceRawData7:
                case CutResultTrendType.MainAxisRev8:
                case CutResultTrendType.CutForce8:
                case CutResultTrendType.CutTorque8:
                case CutResultTrendType.CutForceRawData8:
                // The overrides and FeedRatePerRev are NC path values too; they also sit in the
                // literal block of GetAllReadEnums.
                case CutResultTrendType.MainAxisRevOverride:
                case CutResultTrendType.FeedOverride2:
                case CutResultTrendType.SecondFeedOverride2:
                case CutResultTrendType.FeedOverrideCancel:
                case CutResultTrendType.CalcFeedOverride2:
                case CutResultTrendType.CalcMainAxisOverride:
                case CutResultTrendType.FeedRatePerRev:
                case CutResultTrendType.SpmeterValue1:
                case CutResultTrendType.SpmeterValue2:
                case CutResultTrendType.SpmeterValue3:
                case CutResultTrendType.SpmeterValue4:
                case CutResultTrendType.SpmeterValue5:
                case CutResultTrendType.SpmeterValue6:
                case CutResultTrendType.SpmeterValue7:
                case CutResultTrendType.SpmeterValue8:
                case CutResultTrendType.B:
                case CutResultTrendType.WorkB:
                case CutResultTrendType.TOffsetMachineB:
                case CutResultTrendType.RobotSp:
                case CutResultTrendType.RobotX:
                case CutResultTrendType.RobotY:
                case CutResultTrendType.RobotZ:
                case CutResultTrendType.EulerA:
                case CutResultTrendType.EulerB:
                case CutResultTrendType.EulerC:
                case CutResultTrendType.SlideR:
                case CutResultTrendType.SlideS:
                case CutResultTrendType.SlideT:
                case CutResultTrendType.PosU:
                case CutResultTrendType.PosV:
                case CutResultTrendType.PosW:
                case CutResultTrendType.PosJ:
                case CutResultTrendType.PosK:
                case CutResultTrendType.PosL:
                // Welding, search and wire-feed kinds are included, so OverlayReadAllEnums keeps
                // them.
                case CutResultTrendType.WelderCurrent:
                case CutResultTrendType.WelderVolt:
                case CutResultTrendType.LoadCurrent:
                case CutResultTrendType.SetCurrent:
                case CutResultTrendType.SensX:
                case CutResultTrendType.SensY:
                case CutResultTrendType.SensZ:
                case CutResultTrendType.SearchSftX:
                case CutResultTrendType.SearchSftY:
                case CutResultTrendType.SearchSftZ:
                case CutResultTrendType.SearchGap:
                case CutResultTrendType.CurrentStdDev:
                case CutResultTrendType.SetVolt:
                case CutResultTrendType.VoltStdDev:
                case CutResultTrendType.LoadCurrentStdDev:
                case CutResultTrendType.Ch4:
                case CutResultTrendType.Ch4StdDev:
                case CutResultTrendType.ArcFailed:
                case CutResultTrendType.GasCheck:
                case CutResultTrendType.Im:
                case CutResultTrendType.WireFeedRate1:
                case CutResultTrendType.WireFeedRate2:
                case CutResultTrendType.Speed:
                case CutResultTrendType.WvAmp:
                case CutResultTrendType.WvFreq:
                case CutResultTrendType.SensAimX:
                case CutResultTrendType.SensAimZ:
                case CutResultTrendType.DataGetFlag:
                // The raw and converted modal S and F kinds and the G-code mode flags count as NC
                // path values too.
                case CutResultTrendType.ModalSRaw:
                case CutResultTrendType.ModalSMPerMin:
                case CutResultTrendType.ModalFRaw:
                case CutResultTrendType.ModalFRev:
                case CutResultTrendType.IsG96:
                case CutResultTrendType.IsG94:
                case CutResultTrendType.MainAxisRevMPerMin:
                case CutResultTrendType.AiAbnormalValue:
                case CutResultTrendType.AiAbnormalThreshold:
                case CutResultTrendType.A:
                case CutResultTrendType.C:
                case CutResultTrendType.WorkA:
                case CutResultTrendType.TOffsetMachineA:
                case CutResultTrendType.WorkC:
                case CutResultTrendType.TOffsetMachineC:
                case CutResultTrendType.OpMode:
                case CutResultTrendType.LiftR:
                case CutResultTrendType.LiftS:
                case CutResultTrendType.LiftT:
                case CutResultTrendType.WelderCurrent2:
                case CutResultTrendType.PosUCurrent:
                case CutResultTrendType.PosVCurrent:
                case CutResultTrendType.PosWCurrent:
                case CutResultTrendType.FocusPosition:
                case CutResultTrendType.RingSensor:
                case CutResultTrendType.LaserOutput:
                case CutResultTrendType.PowerMeter:
                // All twelve robot-arm kinds, RbArmSp1 to RbArmSp12, are listed here.
                case CutResultTrendType.RbArmSp1:
                case CutResultTrendType.RbArmSp2:
                case CutResultTrendType.RbArmSp3:
                case CutResultTrendType.RbArmSp4:
                case CutResultTrendType.RbArmSp5:
                case CutResultTrendType.RbArmSp6:
                case CutResultTrendType.RbArmSp7:
                case CutResultTrendType.RbArmSp8:
                case CutResultTrendType.RbArmSp9:
                case CutResultTrendType.RbArmSp10:
                case CutResultTrendType.RbArmSp11:
                case CutResultTrendType.RbArmSp12:
                case CutResultTrendType.PowerMeter3P:
                // AirCutJudge and MillingMainAxisLoad are listed here but have no case in GetNo's
                // switch; there they fall through every group and get 1.
                case CutResultTrendType.AirCutJudge:
                case CutResultTrendType.MillingMainAxisLoad:
                case CutResultTrendType.Spmeter:
                case CutResultTrendType.LoadMeterA:
                case CutResultTrendType.LoadMeterC:
                case CutResultTrendType.LoopCnt:
                case CutResultTrendType.Spindle1H:
                case CutResultTrendType.Spindle1R1H:
                case CutResultTrendType.Spindle1R2H:
                case CutResultTrendType.Spindle2H:
                case CutResultTrendType.Spindle2R1H:
                case CutResultTrendType.Spindle2R2H:
                case CutResultTrendType.Spindle1R1Ld:
                case CutResultTrendType.Spindle1R2Ld:
                case CutResultTrendType.Spindle2R1Ld:
                case CutResultTrendType.Spindle2R2Ld:
                case CutResultTrendType.Spindle1Ld:
                case CutResultTrendType.Spindle2Ld:
                case CutResultTrendType.Spindle1R1Trq:
                case CutResultTrendType.Spindle1R2Trq:
                case CutResultTrendType.Spindle2R1Trq:
                case CutResultTrendType.Spindle2R2Trq:
                case CutResultTrendType.Spindle1Trq:
                case CutResultTrendType.Spindle2Trq:
                case CutResultTrendType.ToolAngle:
                case CutResultTrendType.ToolAngleInterval:
                // The Xyz position kinds are listed one by one here rather than tested through
                // HandlingRobots.
                case CutResultTrendType.XyzAbsorefPositionX:
                case CutResultTrendType.XyzAbsorefPositionY:
                case CutResultTrendType.XyzAbsorefPositionZ:
                case CutResultTrendType.XyzAbsorefPositionDiffX:
                case CutResultTrendType.XyzAbsorefPositionDiffY:
                case CutResultTrendType.XyzAbsorefPositionDiffZ:
                case CutResultTrendType.XyzReturnposVisualX:
                case CutResultTrendType.XyzReturnposVisualY:
                case CutResultTrendType.XyzReturnposVisualZ:
                case CutResultTrendType.XyzMeasurePositionX:
                case CutResultTrendType.XyzMeasurePositionY:
                case CutResultTrendType.XyzMeasurePositionZ:
                case CutResultTrendType.XyzMeasurePositionDiffX:
                case CutResultTrendType.XyzMeasurePositionDiffY:
                case CutResultTrendType.XyzMeasurePositionDiffZ:
                case CutResultTrendType.XyzReturnposResultX:
                case CutResultTrendType.XyzReturnposResultY:
                case CutResultTrendType.XyzReturnposResultZ:
                case CutResultTrendType.FanucLoadTorque:
                case CutResultTrendType.OptimalSpeed:
                case CutResultTrendType.ProcsMonitorRun:
                case CutResultTrendType.ProcsMonitorLimit:
                case CutResultTrendType.ProcsMonitorCod:
                case CutResultTrendType.ProcsMonitorSv:
                case CutResultTrendType.ProcsMonitorHome:
                case CutResultTrendType.ProcsMonitorRc:
                    return true;
                // Every other kind goes on to the group tests below.
                default:
                    break;
            }
            // These are the same groups GetNo numbers, but PM is tested as a whole and
            // acceleration per axis. Every match returns true, so the order of the checks does not
            // change the result.
            if (type.IsDataN())
            {
                // Every data channel, Data001 to Data100, is an NC path value.
                return true;
            }
            if (type.IsPowerN())
            {
                // Power1 to Power10; PowerMeter3P already matched its case in the switch.
                return true;
            }
            if (type.IsTemperatureN())
            {
                return true;
            }
            if (type.IsHumidityN())
            {
                return true;
            }
            if (type.IsResistanceN())
            {
                return true;
            }
            if (type.IsAxisNAngle())
            {
                return true;
            }
            if (type.IsAxisNTorque())
            {
                return true;
            }
            // IsPmN covers all forty PM kinds in one test, so a kind added to any PM size list is
            // covered here without editing this method.
            if (type.IsPmN())
            {
                return true;
            }
            // Acceleration is tested per axis; since each test returns true, the outcome equals a
            // single IsAccMps2N test.
            if (type.IsAccMps2XN())
            {
                return true;
            }
            if (type.IsAccMps2YN())
            {
                return true;
            }
            if (type.IsAccMps2ZN())
            {
                return true;
            }
            // Both the plain and the converted sensor channels return true.
            if (type.IsSensorCurrentN())
            {
                return true;
            }
            if (type.IsSensorVoltN())
            {
                return true;
            }
            if (type.IsSensorCurrentConversionN())
            {
                return true;
            }
            if (type.IsSensorVoltConversionN())
            {
                return true;
            }
            // The FftAggregate channels return true and survive OverlayReadAllEnums, while AccXFft
            // and the other single FFT kinds reach the final false.
            if (type.IsFftAggregateN())
            {
                return true;
            }

            // Kinds found nowhere above return false. These include AccX, AccY, AccZ, AE, Current1
            // to Current4, the FFT and FFT-CSV kinds, RbSearchGap and RbPoseMeter.
            return false;
        }
        #endregion

        #region IsSpmeterValue
        /// <summary>
        /// False for the bare Spmeter kind, since the SpmeterValues group starts at SpmeterValue1.
        /// </summary>
        public static bool IsSpmeterValue(this CutResultTrendType type)
        {
            // Membership test against the SpmeterValue hash set, which must match SpmeterValues.
            return SpmeterValuesHashSet.Contains(type);
        }
        #endregion

        #region IsCutForce
        /// <summary>
        /// True for CutForce and CutForce2 to CutForce8; the bare kind is entry 1 of the "-" format
        /// group.
        /// </summary>
        public static bool IsCutForce(this CutResultTrendType type)
        {
            return CutForcesHashSet.Contains(type);
        }
        #endregion

        #region MainAxisSpeedTypes
        /// <summary>
        /// 主軸回転数抽出
        /// </summary>
        /// <returns></returns>
        public static System.Collections.Generic.List<CutResultTrendType> MainAxisSpeedTypes()
        {
            // Filters GetAll, so the result follows the order of Info.GetAll rather than that of
            // MainAxisRevs, and a new list is built on each call.
            return GetAll().Where(x => x.IsMainAxisRev()).ToList();
        }
        #endregion

        #region SpmeterValueTypes
        /// <summary>
        /// 切削動力計リスト抽出
        /// </summary>
        /// <returns></returns>
        public static System.Collections.Generic.List<CutResultTrendType> SpmeterValueTypes()
        {
            // Same filter pattern as above, in Info's order and as a new list on each call.
            return GetAll().Where(x => x.IsSpmeterValue()).ToList();
        }
        #endregion

        #region CutForceTypes
        /// <summary>
        /// 切削動力計リスト抽出
        /// </summary>
        /// <returns></returns>
        public static System.Collections.Generic.List<CutResultTrendType> CutForceTypes()
        {
            // Same filter pattern, in Info's order and as a new list on each call.
            return GetAll().Where(x => x.IsCutForce()).ToList();
        }
        #endregion

        #region CutForceRawTypes
        /// <summary>
        /// CendW切削動力計リスト抽出
        /// </summary>
        /// <returns></returns>
        public static System.Collections.Generic.List<CutResultTrendType> CutForceRawTypes()
        {
            // Same filter pattern: CutForceRawData and CutForceRawData2 to CutForceRawData8 in
            // Info's order, as a new list on each call.
            return GetAll().Where(x => x.IsCutForceRaw()).ToList();
        }
        #endregion

        #region CutTorqueTypes
        /// <summary>
        /// CendW切削トルクリスト抽出
        /// </summary>
        /// <returns></returns>
        public static System.Collections.Generic.List<CutResultTrendType> CutTorqueTypes()
        {
            // CutTorque and CutTorque2 to CutTorque8 in Info's order, as a new list on each call.
            return GetAll().Where(x => x.IsCutTorque()).ToList();
        }
        #endregion

        #region IsSpindleData
        /// <summary>
        /// 主軸関連データか？
        /// </summary>
        public static bool IsSpindleData(this CutResultTrendType type)
        {
            // Includes spindle speed. IsCutLoad below is the same test without it.
            return IsCutTorque(type) || IsCutForceRaw(type) || IsCutForce(type) || IsMainAxisRev(type);
        }
        #endregion

        #region IsCutForceRaw
        /// <summary>
        /// CendW切削動力値か
        /// </summary>
        public static bool IsCutForceRaw(this CutResultTrendType type)
        {
            // Membership test against the CutForceRaw hash set, which must match CutForceRaws.
            return CutForceRawsHashSet.Contains(type);
        }
        #endregion

        #region BaseType
        /// <summary>
        /// Applying BaseType twice gives the same kind as applying it once, since the four results
        /// are non-FFT kinds that fall to the default.
        /// </summary>
        public static CutResultTrendType BaseType(this CutResultTrendType type)
        {
            switch (type)
            {
                // FFT kinds map to the matching non-FFT kind (AccXFft to AccX, AeFft to AE). Every
                // other kind, including AeFftCsv and WelderFftCsv, maps to itself.
                case CutResultTrendType.AccXFft: return CutResultTrendType.AccX;
                case CutResultTrendType.AccYFft: return CutResultTrendType.AccY;
                case CutResultTrendType.AccZFft: return CutResultTrendType.AccZ;
                case CutResultTrendType.AeFft: return CutResultTrendType.AE;
                default: return type;
            }
        }
        #endregion

        #region IsCutTorque
        /// <summary>
        /// CendW切削トルクリスト抽出
        /// </summary>
        /// <returns></returns>
        public static bool IsCutTorque(this CutResultTrendType type)
        {
            // Membership test against the CutTorque hash set, which must match CutTorques.
            return CutTorquesHashSet.Contains(type);
        }
        #endregion

        #region IsListValueType
        /// <summary>
        /// リスト値であるか
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool IsListValueType(this CutResultTrendType type)
        {
            // Ten kinds in one switch: the three accelerometer FFT kinds, AeFft, the two FFT-CSV
            // kinds, ModalG, ModalM, McPrgModalG and Machine012. It reads no static state.
            switch (type)
            {
                // These are exactly the kinds that GetAllNonFft_ListValue filters out.
                case CutResultTrendType.AccXFft:
                case CutResultTrendType.AccYFft:
                case CutResultTrendType.AccZFft:
                case CutResultTrendType.ModalG:
                case CutResultTrendType.ModalM:
                case CutResultTrendType.AeFft:
                case CutResultTrendType.AeFftCsv:
                case CutResultTrendType.WelderFftCsv:
                case CutResultTrendType.McPrgModalG:
                case CutResultTrendType.Machine012:
                    return true;

                // Every other kind, including all the numbered groups, returns false.
                default: return false;
            }
        }
        #endregion

        #region FftCsvs
        /// <summary>
        /// The expression is evaluated on every access, so each IsFftCsv call builds a fresh
        /// two-element list before testing membership.
        /// </summary>
        public static System.Collections.Generic.List<CutResultTrendType> FftCsvs => List.New(CutResultTrendType.AeFftCsv, CutResultTrendType.WelderFftCsv);
        #endregion

        #region IsFftCsv
        /// <summary>
        /// FFT付きCSVであるか
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool IsFftCsv(this CutResultTrendType type)
        {
            // True only for AeFftCsv and WelderFftCsv.
            return FftCsvs.Contains(type);
        }
        #endregion

        /// <summary>加速度 (X, Y, Z) であるか</summary>
        public static bool IsAcc(this CutResultTrendType type) =>
            type == CutResultTrendType.AccX || type == CutResultTrendType.AccY || type == CutResultTrendType.AccZ;

        /// <summary>加速度FFT (X, Y, Z) であるか</summary>
        public static bool IsAccFft(this CutResultTrendType type) =>
            type == CutResultTrendType.AccXFft || type == CutResultTrendType.AccYFft || type == CutResultTrendType.AccZFft;

        #region IsMainAxisRev
        /// <summary>
        /// 主軸回転数リスト抽出
        /// </summary>
        /// <returns></returns>
        public static bool IsMainAxisRev(this CutResultTrendType type)
        {
            // Membership test against the MainAxisRev hash set, which must match MainAxisRevs.
            return MainAxisRevsHashSet.Contains(type);
        }
        #endregion

        #region IsLoad
        /// <summary>
        /// 負荷であるか
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool IsCutLoad(this CutResultTrendType type)
        {
            // Force, raw force and torque only, so spindle speed kinds return false here even
            // though IsSpindleData accepts them.
            return IsCutForce(type) || IsCutForceRaw(type) || IsCutTorque(type);
        }
        #endregion

        #region Key
        /// <summary>
        /// 配列Key文字列へアクセスするための文字列
        /// </summary>
        public static string Key(this CutResultTrendType type)
        {
            // Keys come from three sources: fixed literals for most single kinds, a base text plus
            // No for channels 2 to 8, and Info's name for everything else. Because channels 2 to 8
            // build their keys from No, those keys depend on NoDic, which the static constructor
            // fills before any call.
            switch (type)
            {
                // Every literal key here equals its member name apart from the Work keys and
                // OpMode noted below, so for most single kinds Key gives the same text as
                // ToString.
                case CutResultTrendType.CutForce: return "CutForce";
                case CutResultTrendType.CutForceRawData: return "CutForceRawData";
                case CutResultTrendType.X: return "X";
                case CutResultTrendType.Y: return "Y";
                case CutResultTrendType.Z: return "Z";
                case CutResultTrendType.Current1: return "Current1";
                case CutResultTrendType.Current2: return "Current2";
                case CutResultTrendType.Current3: return "Current3";
                case CutResultTrendType.Current4: return "Current4";
                case CutResultTrendType.AccX: return "AccX";
                case CutResultTrendType.AccY: return "AccY";
                case CutResultTrendType.AccZ: return "AccZ";
                case CutResultTrendType.AE: return "AE";
                case CutResultTrendType.AccXFft: return "AccXFft";
                case CutResultTrendType.AccYFft: return "AccYFft";
                case CutResultTrendType.AccZFft: return "AccZFft";
                case CutResultTrendType.CutTorque: return "CutTorque";
                // These strings are what stored arrays are looked up by, so each must stay exactly
                // as written. WorkX, WorkY, WorkZ and WorkB return keys spelled "Wark...", while
                // WorkA and WorkC return keys spelled "Work...".
                case CutResultTrendType.WorkX: return "WarkX";
                case CutResultTrendType.WorkY: return "WarkY";
                case CutResultTrendType.WorkZ: return "WarkZ";
                case CutResultTrendType.WorkB: return "WarkB";
                case CutResultTrendType.FeedRate: return "FeedRate";
                case CutResultTrendType.MainAxisRev: return "MainAxisRev";
                case CutResultTrendType.ModalF: return "ModalF";
                case CutResultTrendType.ModalS: return "ModalS";
                case CutResultTrendType.TOffsetMachineX: return "TOffsetMachineX";
                case CutResultTrendType.TOffsetMachineY: return "TOffsetMachineY";
                case CutResultTrendType.TOffsetMachineZ: return "TOffsetMachineZ";
                case CutResultTrendType.TOffsetMachineB: return "TOffsetMachineB";
                case CutResultTrendType.LoadMeterX: return "LoadMeterX";
                case CutResultTrendType.LoadMeterY: return "LoadMeterY";
                case CutResultTrendType.LoadMeterZ: return "LoadMeterZ";
                case CutResultTrendType.LoadMeterB: return "LoadMeterB";
                case CutResultTrendType.LoadMeterA: return "LoadMeterA";
                case CutResultTrendType.LoadMeterC: return "LoadMeterC";
                case CutResultTrendType.ModalG: return "ModalG";
                case CutResultTrendType.ModalM: return "ModalM";
                case CutResultTrendType.MainAxisRev2:
                case CutResultTrendType.MainAxisRev3:
                case CutResultTrendType.MainAxisRev4:
                case CutResultTrendType.MainAxisRev5:
                case CutResultTrendType.MainAxisRev6:
                case CutResultTrendType.MainAxisRev7:
                case CutResultTrendType.MainAxisRev8:
                    // Built from No(). MainAxisRev5 gives "MainAxisRev5", but only while NoDic
                    // holds 5 for it; a missing entry gives "MainAxisRev1".
                    return "MainAxisRev" + No(type);
                case CutResultTrendType.CutForce2:
                case CutResultTrendType.CutForce3:
                case CutResultTrendType.CutForce4:
                case CutResultTrendType.CutForce5:
                case CutResultTrendType.CutForce6:
                case CutResultTrendType.CutForce7:
                case CutResultTrendType.CutForce8:
                    // CutForce7 gives "CutForce7", with 7 taken from NoDic.
                    return "CutForce" + No(type);
                case CutResultTrendType.CutForceRawData2:
                case CutResultTrendType.CutForceRawData3:
                case CutResultTrendType.CutForceRawData4:
                case CutResultTrendType.CutForceRawData5:
                case CutResultTrendType.CutForceRawData6:
                case CutResultTrendType.CutForceRawData7:
                case CutResultTrendType.CutForceRawData8:
                    // CutForceRawData3 gives "CutForceRawData3".
                    return "CutForceRawData" + No(type);
                case CutResultTrendType.CutTorque2:
                case CutResultTrendType.CutTorque3:
                case CutResultTrendType.CutTorque4:
                case CutResultTrendType.CutTorque5:
                case CutResultTrendType.CutTorque6:
                case CutResultTrendType.CutTorque7:
                case CutResultTrendType.CutTorque8:
                    // CutTorque2 gives "CutTorque2".
                    return "CutTorque" + No(type);
                // The override kinds return their member names as keys.
                case CutResultTrendType.FeedOverride2: return "FeedOverride2";
                case CutResultTrendType.MainAxisRevOverride: return "MainAxisRevOverride";
                case CutResultTrendType.FeedOverrideCancel: return "FeedOverrideCancel";
                case CutResultTrendType.SecondFeedOverride2: return "SecondFeedOverride2";
                case CutResultTrendType.CalcFeedOverride2: return "CalcFeedOverride2";
                case CutResultTrendType.CalcMainAxisOverride: return "CalcMainAxisOverride";
                case CutResultTrendType.FeedRatePerRev: return "FeedRatePerRev";
                // SpmeterValue1 is included and gets 1 from GetNo's first switch block, so it also
                // gives "SpmeterValue1".
                case CutResultTrendType.SpmeterValue1:
                case CutResultTrendType.SpmeterValue2:
                case CutResultTrendType.SpmeterValue3:
                case CutResultTrendType.SpmeterValue4:
                case CutResultTrendType.SpmeterValue5:
                case CutResultTrendType.SpmeterValue6:
                case CutResultTrendType.SpmeterValue7:
                case CutResultTrendType.SpmeterValue8:
                    return "SpmeterValue" + No(type);
                case CutResultTrendType.B: return "B";
                case CutResultTrendType.A: return "A";
                case CutResultTrendType.C: return "C";
                // AeFft has a key case, but AeFftCsv and WelderFftCsv do not and take Info's name.
                case CutResultTrendType.AeFft: return "AeFft";
                case CutResultTrendType.RobotSp: return "RobotSp";
                case CutResultTrendType.RobotX: return "RobotX";
                case CutResultTrendType.RobotY: return "RobotY";
                case CutResultTrendType.RobotZ: return "RobotZ";
                case CutResultTrendType.EulerA: return "EulerA";
                case CutResultTrendType.EulerB: return "EulerB";
                case CutResultTrendType.EulerC: return "EulerC";
                case CutResultTrendType.SlideR: return "SlideR";
                case CutResultTrendType.SlideS: return "SlideS";
                case CutResultTrendType.SlideT: return "SlideT";
                case CutResultTrendType.PosU: return "PosU";
                case CutResultTrendType.PosV: return "PosV";
                case CutResultTrendType.PosW: return "PosW";
                case CutResultTrendType.PosJ: return "PosJ";
                case CutResultTrendType.PosK: return "PosK";
                case CutResultTrendType.PosL: return "PosL";
                case CutResultTrendType.WelderCurrent: return "WelderCurrent";
                case CutResultTrendType.WelderVolt: return "WelderVolt";
                case CutResultTrendType.LoadCurrent: return "LoadCurrent";
                case CutResultTrendType.SetCurrent: return "SetCurrent";
                case CutResultTrendType.SensX: return "SensX";
                case CutResultTrendType.SensY: return "SensY";
                case CutResultTrendType.SensZ: return "SensZ";
                case CutResultTrendType.SearchSftX: return "SearchSftX";
                case CutResultTrendType.SearchSftY: return "SearchSftY";
                case CutResultTrendType.SearchSftZ: return "SearchSftZ";
                case CutResultTrendType.SearchGap: return "SearchGap";
                case CutResultTrendType.CurrentStdDev: return "CurrentStdDev";
                case CutResultTrendType.SetVolt: return "SetVolt";
                case CutResultTrendType.VoltStdDev: return "VoltStdDev";
                case CutResultTrendType.LoadCurrentStdDev: return "LoadCurrentStdDev";
                case CutResultTrendType.Ch4: return "Ch4";
                case CutResultTrendType.Ch4StdDev: return "Ch4StdDev";
                case CutResultTrendType.ArcFailed: return "ArcFailed";
                case CutResultTrendType.GasCheck: return "GasCheck";
                case CutResultTrendType.Im: return "Im";
                case CutResultTrendType.WireFeedRate1: return "WireFeedRate1";
                case CutResultTrendType.WireFeedRate2: return "WireFeedRate2";
                case CutResultTrendType.Speed: return "Speed";
                case CutResultTrendType.WvAmp: return "WvAmp";
                case CutResultTrendType.WvFreq: return "WvFreq";
                case CutResultTrendType.SensAimX: return "SensAimX";
                case CutResultTrendType.SensAimZ: return "SensAimZ";
                case CutResultTrendType.DataGetFlag: return "DataGetFlag";
                case CutResultTrendType.ModalSRaw: return "ModalSRaw";
                case CutResultTrendType.ModalSMPerMin: return "ModalSMPerMin";
                case CutResultTrendType.ModalFRaw: return "ModalFRaw";
                case CutResultTrendType.ModalFRev: return "ModalFRev";
                case CutResultTrendType.IsG94: return "IsG94";
                case CutResultTrendType.IsG96: return "IsG96";
                case CutResultTrendType.MainAxisRevMPerMin: return "MainAxisRevMPerMin";
                case CutResultTrendType.WorkA: return "WorkA";
                case CutResultTrendType.TOffsetMachineA: return "TOffsetMachineA";
                case CutResultTrendType.WorkC: return "WorkC";
                case CutResultTrendType.TOffsetMachineC: return "TOffsetMachineC";
                case CutResultTrendType.AiAbnormalValue: return "AiAbnormalValue";
                case CutResultTrendType.AiAbnormalThreshold: return "AiAbnormalThreshold";
                case CutResultTrendType.WelderCurrent2: return "WelderCurrent2";
                // The key for OpMode is "OperationMode", which differs from the member name.
                case CutResultTrendType.OpMode: return "OperationMode";
                case CutResultTrendType.LiftR: return "LiftR";
                case CutResultTrendType.LiftS: return "LiftS";
                case CutResultTrendType.LiftT: return "LiftT";
                case CutResultTrendType.PosUCurrent: return "PosUCurrent";
                case CutResultTrendType.PosVCurrent: return "PosVCurrent";
                case CutResultTrendType.PosWCurrent: return "PosWCurrent";
                case CutResultTrendType.FocusPosition: return "FocusPosition";
                case CutResultTrendType.RingSensor: return "RingSensor";
                case CutResultTrendType.LaserOutput: return "LaserOutput";
                case CutResultTrendType.PowerMeter: return "PowerMeter";
                // AirCutJudge and MillingMainAxisLoad have literal keys even though they are not
                // in GetNo's switch.
                case CutResultTrendType.AirCutJudge: return "AirCutJudge";
                case CutResultTrendType.MillingMainAxisLoad: return "MillingMainAxisLoad";
                // No explicit cases follow, so kinds such as Spmeter, RbArmSp1 to RbArmSp12, the
                // Spindle kinds, PowerMeter3P and every numbered group take Info's name as their
                // key.
                case CutResultTrendType.FanucLoadTorque: return "FanucLoadTorque";
                // Every kind without a case here, including all N-group kinds, takes as its key
                // the name Info holds for it.
                default: return Info[type].Name;
            }
        }
        #endregion
        #region McAxisType
        /// <summary>
        /// Maps a kind to its machine axis by the letter of its case group. LoadMeterX has no case
        /// of its own and reaches X through the default.
        /// </summary>
        public static McAxisType McAxisType(this CutResultTrendType type)
        {
            switch (type)
            {
                case CutResultTrendType.X:
                case CutResultTrendType.AccX:
                case CutResultTrendType.AccXFft:
                case CutResultTrendType.WorkX:
                case CutResultTrendType.TOffsetMachineX:
                    return KMLib.McAxisType.X;
                case CutResultTrendType.Y:
                case CutResultTrendType.AccY:
                case CutResultTrendType.AccYFft:
                case CutResultTrendType.WorkY:
                case CutResultTrendType.TOffsetMachineY:
                case CutResultTrendType.LoadMeterY:
                    return KMLib.McAxisType.Y;
                case CutResultTrendType.Z:
                case CutResultTrendType.AccZ:
                case CutResultTrendType.AccZFft:
                case CutResultTrendType.WorkZ:
                case CutResultTrendType.TOffsetMachineZ:
                case CutResultTrendType.LoadMeterZ:
                    return KMLib.McAxisType.Z;
                case CutResultTrendType.B:
                case CutResultTrendType.LoadMeterB:
                case CutResultTrendType.WorkB:
                case CutResultTrendType.TOffsetMachineB:
                    return KMLib.McAxisType.B;
                // RobotX, the Euler angles and the Xyz kinds have no case, so they also come back
                // as X.
                case CutResultTrendType.A:
                case CutResultTrendType.WorkA:
                case CutResultTrendType.TOffsetMachineA:
                case CutResultTrendType.LoadMeterA:
                    return KMLib.McAxisType.A;
                case CutResultTrendType.C:
                case CutResultTrendType.WorkC:
                case CutResultTrendType.TOffsetMachineC:
                case CutResultTrendType.LoadMeterC:
                    return KMLib.McAxisType.C;
                default:
                    // Unlisted kinds, including ones with no axis at all such as CutForce, fall
                    // back to X. An X result therefore does not prove that a kind belongs to the X
                    // axis.
                    return KMLib.McAxisType.X;
            }
        }
        #endregion
        #region Name 列挙値の文字列化
        /// <summary>
        /// 列挙値の名称を取得
        /// </summary>
        public static string Name(this CutResultTrendType type, CutTorqueSrc torqueSrc = CutTorqueSrc.Both)
        {
            // Builds the display text: a resource or literal for each single kind, a base resource
            // plus No for channels 2 to 8, and a format resource filled with No for the numbered
            // groups. Only CutForceRawData looks at torqueSrc; its channels 2 to 8 do not.
            switch (type)
            {
                // Channel 1 uses the base resource alone, while CutForce2 to CutForce8 below
                // append their digit.
                case CutResultTrendType.CutForce: return ResStr(9);
                case CutResultTrendType.CutForceRawData:
                    {
                        // The suffix depends on torqueSrc. Ncpath appends ResStr(230), Default and
                        // SpindleMeter append ResStr(231), and Both, the default argument, leaves
                        // the bare name.
                        var ret = ResStr(10);
                        // The two ifs test different values of torqueSrc, so at most one suffix is
                        // added.
                        if (torqueSrc == CutTorqueSrc.Ncpath) ret += ResStr(230);
                        // Default and SpindleMeter produce the same suffix.
                        if (torqueSrc == CutTorqueSrc.Default || torqueSrc == CutTorqueSrc.SpindleMeter) ret += ResStr(231);
                        return ret;
                    }
                // Machine axis letters are literal and read the same in every language.
                case CutResultTrendType.X: return "X";
                case CutResultTrendType.Y: return "Y";
                case CutResultTrendType.Z: return "Z";
                // Current1 to Current4 use resources 11 to 14, and AccX to AccZ use 15 to 17.
                case CutResultTrendType.Current1: return ResStr(11);
                case CutResultTrendType.Current2: return ResStr(12);
                case CutResultTrendType.Current3: return ResStr(13);
                case CutResultTrendType.Current4: return ResStr(14);
                case CutResultTrendType.AccX: return ResStr(15);
                case CutResultTrendType.AccY: return ResStr(16);
                case CutResultTrendType.AccZ: return ResStr(17);
                case CutResultTrendType.AE: return "AE";
                case CutResultTrendType.AccXFft: return ResStr(18);
                case CutResultTrendType.AccYFft: return ResStr(19);
                case CutResultTrendType.AccZFft: return ResStr(20);
                // CutTorque takes resource 21, which also serves as the base for CutTorque2 to
                // CutTorque8.
                case CutResultTrendType.CutTorque: return ResStr(21);
                case CutResultTrendType.Spmeter: return ResStr(277);
                // The work and tool-offset axes use 22 to 24 and 29 to 31 for X to Z, their B
                // forms use 157 and 158, and their A and C forms use 234 to 237.
                case CutResultTrendType.WorkX: return ResStr(22);
                case CutResultTrendType.WorkY: return ResStr(23);
                case CutResultTrendType.WorkZ: return ResStr(24);
                case CutResultTrendType.WorkB: return ResStr(157);
                case CutResultTrendType.FeedRate: return ResStr(25);
                // FeedRatePerRev shares FeedRate's name, so only the unit ("mm/rev" against
                // "mm/min") tells the two apart. Use NameWithUnit wherever both can appear
                // together.
                case CutResultTrendType.FeedRatePerRev: return ResStr(25);
                case CutResultTrendType.MainAxisRev: return ResStr(26);
                case CutResultTrendType.ModalF: return ResStr(27);
                case CutResultTrendType.ModalS: return ResStr(28);
                case CutResultTrendType.TOffsetMachineX: return ResStr(29);
                case CutResultTrendType.TOffsetMachineY: return ResStr(30);
                case CutResultTrendType.TOffsetMachineZ: return ResStr(31);
                case CutResultTrendType.TOffsetMachineB: return ResStr(158);
                // Load meters X, Y, Z and B use 32 to 35, and LoadMeterA and LoadMeterC use 278
                // and 279.
                case CutResultTrendType.LoadMeterX: return ResStr(32);
                case CutResultTrendType.LoadMeterY: return ResStr(33);
                case CutResultTrendType.LoadMeterZ: return ResStr(34);
                case CutResultTrendType.LoadMeterB: return ResStr(35);
                case CutResultTrendType.LoadMeterA: return ResStr(278);
                case CutResultTrendType.LoadMeterC: return ResStr(279);
                case CutResultTrendType.ModalG: return ResStr(36);
                case CutResultTrendType.ModalM: return ResStr(37);
                case CutResultTrendType.MainAxisRev2:
                case CutResultTrendType.MainAxisRev3:
                case CutResultTrendType.MainAxisRev4:
                case CutResultTrendType.MainAxisRev5:
                case CutResultTrendType.MainAxisRev6:
                case CutResultTrendType.MainAxisRev7:
                case CutResultTrendType.MainAxisRev8:
                    // Localized base name plus the channel number, for example ResStr(26) followed
                    // by "4" for MainAxisRev4.
                    return ResStr(26) + No(type);
                case CutResultTrendType.CutForce2:
                case CutResultTrendType.CutForce3:
                case CutResultTrendType.CutForce4:
                case CutResultTrendType.CutForce5:
                case CutResultTrendType.CutForce6:
                case CutResultTrendType.CutForce7:
                case CutResultTrendType.CutForce8:
                    // CutForce5 gives ResStr(9) followed by "5".
                    return ResStr(9) + No(type);
                case CutResultTrendType.CutForceRawData2:
                case CutResultTrendType.CutForceRawData3:
                case CutResultTrendType.CutForceRawData4:
                case CutResultTrendType.CutForceRawData5:
                case CutResultTrendType.CutForceRawData6:
                case CutResultTrendType.CutForceRawData7:
                case CutResultTrendType.CutForceRawData8:
                    // CutForceRawData4 gives ResStr(10) + "4"; no torqueSrc suffix is added for
                    // these channels.
                    return ResStr(10) + No(type);
                case CutResultTrendType.CutTorque2:
                case CutResultTrendType.CutTorque3:
                case CutResultTrendType.CutTorque4:
                case CutResultTrendType.CutTorque5:
                case CutResultTrendType.CutTorque6:
                case CutResultTrendType.CutTorque7:
                case CutResultTrendType.CutTorque8:
                    // CutTorque8 gives ResStr(21) + "8".
                    return ResStr(21) + No(type);
                // The override kinds use resources 159 to 164 in this order.
                case CutResultTrendType.FeedOverride2: return ResStr(159);
                case CutResultTrendType.MainAxisRevOverride: return ResStr(160);
                case CutResultTrendType.FeedOverrideCancel: return ResStr(161);
                case CutResultTrendType.SecondFeedOverride2: return ResStr(162);
                case CutResultTrendType.CalcFeedOverride2: return ResStr(163);
                case CutResultTrendType.CalcMainAxisOverride: return ResStr(164);
                case CutResultTrendType.SpmeterValue1:
                case CutResultTrendType.SpmeterValue2:
                case CutResultTrendType.SpmeterValue3:
                case CutResultTrendType.SpmeterValue4:
                case CutResultTrendType.SpmeterValue5:
                case CutResultTrendType.SpmeterValue6:
                case CutResultTrendType.SpmeterValue7:
                case CutResultTrendType.SpmeterValue8:
                    // This name is a fixed literal, not a resource string, so it reads the same in
                    // every language. For example, SpmeterValue3 gives "cnc_rdSpmeter Value3".
                    return "cnc_rdSpmeter Value" + No(type);
                case CutResultTrendType.B: return "B";
                case CutResultTrendType.A: return "A";
                case CutResultTrendType.C: return "C";
                // AeFft is named by a literal, while AccXFft to AccZFft use resources 18 to 20.
                case CutResultTrendType.AeFft: return "AeFft";
                // Robot, Euler, slide and U/V/W/J/K/L positions use consecutive resources 165 to
                // 180.
                case CutResultTrendType.RobotSp: return ResStr(165);
                case CutResultTrendType.RobotX: return ResStr(166);
                case CutResultTrendType.RobotY: return ResStr(167);
                case CutResultTrendType.RobotZ: return ResStr(168);
                case CutResultTrendType.EulerA: return ResStr(169);
                case CutResultTrendType.EulerB: return ResStr(170);
                case CutResultTrendType.EulerC: return ResStr(171);
                case CutResultTrendType.SlideR: return ResStr(172);
                case CutResultTrendType.SlideS: return ResStr(173);
                case CutResultTrendType.SlideT: return ResStr(174);
                case CutResultTrendType.PosU: return ResStr(175);
                case CutResultTrendType.PosV: return ResStr(176);
                case CutResultTrendType.PosW: return ResStr(177);
                case CutResultTrendType.PosJ: return ResStr(178);
                case CutResultTrendType.PosK: return ResStr(179);
                case CutResultTrendType.PosL: return ResStr(180);
                // The kinds from WelderCurrent to Im use consecutive resources 181 to 200.
                case CutResultTrendType.WelderCurrent: return ResStr(181);
                case CutResultTrendType.WelderVolt: return ResStr(182);
                case CutResultTrendType.LoadCurrent: return ResStr(183);
                case CutResultTrendType.SetCurrent: return ResStr(184);
                case CutResultTrendType.SensX: return ResStr(185);
                case CutResultTrendType.SensY: return ResStr(186);
                case CutResultTrendType.SensZ: return ResStr(187);
                case CutResultTrendType.SearchSftX: return ResStr(188);
                case CutResultTrendType.SearchSftY: return ResStr(189);
                case CutResultTrendType.SearchSftZ: return ResStr(190);
                case CutResultTrendType.SearchGap: return ResStr(191);
                case CutResultTrendType.CurrentStdDev: return ResStr(192);
                case CutResultTrendType.SetVolt: return ResStr(193);
                case CutResultTrendType.VoltStdDev: return ResStr(194);
                case CutResultTrendType.LoadCurrentStdDev: return ResStr(195);
                case CutResultTrendType.Ch4: return ResStr(196);
                case CutResultTrendType.Ch4StdDev: return ResStr(197);
                case CutResultTrendType.ArcFailed: return ResStr(198);
                case CutResultTrendType.GasCheck: return ResStr(199);
                case CutResultTrendType.Im: return ResStr(200);
                // Resource numbers jump from 200 to 217 here. Each case names its own number, so
                // nothing ties a kind to its resource by arithmetic.
                case CutResultTrendType.WireFeedRate1: return ResStr(217);
                case CutResultTrendType.WireFeedRate2: return ResStr(218);
                case CutResultTrendType.Speed: return ResStr(220);
                case CutResultTrendType.WvAmp: return ResStr(221);
                case CutResultTrendType.WvFreq: return ResStr(222);
                case CutResultTrendType.SensAimX: return ResStr(223);
                case CutResultTrendType.SensAimZ: return ResStr(224);
                case CutResultTrendType.DataGetFlag: return ResStr(225);
                case CutResultTrendType.ModalSRaw: return ResStr(226);
                // ModalSMPerMin shares ModalS's name, and ModalFRev below shares ModalF's name; in
                // both pairs only the unit tells them apart.
                case CutResultTrendType.ModalSMPerMin: return ResStr(28);
                case CutResultTrendType.ModalFRaw: return ResStr(227);
                case CutResultTrendType.ModalFRev: return ResStr(27);
                // The G-code mode flags use fixed literal names that are not localized.
                case CutResultTrendType.IsG94: return "G94orG95";
                case CutResultTrendType.IsG96: return "G96orG97";
                // Unlike ModalSMPerMin, this kind has a name of its own, although it shares the
                // unit "m/min".
                case CutResultTrendType.MainAxisRevMPerMin: return ResStr(269);
                // The AI, work and tool-offset A/C, welder, mode, lift, current, laser and power
                // meter kinds use 232 to 249 in this order.
                case CutResultTrendType.AiAbnormalValue: return ResStr(232);
                case CutResultTrendType.AiAbnormalThreshold: return ResStr(233);
                case CutResultTrendType.WorkA: return ResStr(234);
                case CutResultTrendType.WorkC: return ResStr(235);
                case CutResultTrendType.TOffsetMachineA: return ResStr(236);
                case CutResultTrendType.TOffsetMachineC: return ResStr(237);
                case CutResultTrendType.WelderCurrent2: return ResStr(238);
                case CutResultTrendType.OpMode: return ResStr(239);
                case CutResultTrendType.LiftR: return ResStr(240);
                case CutResultTrendType.LiftS: return ResStr(241);
                case CutResultTrendType.LiftT: return ResStr(242);
                case CutResultTrendType.PosUCurrent: return ResStr(243);
                case CutResultTrendType.PosVCurrent: return ResStr(244);
                case CutResultTrendType.PosWCurrent: return ResStr(245);
                case CutResultTrendType.FocusPosition: return ResStr(246);
                case CutResultTrendType.RingSensor: return ResStr(247);
                case CutResultTrendType.LaserOutput: return ResStr(248);
                case CutResultTrendType.PowerMeter: return ResStr(249);
                // The twelve robot-arm kinds use consecutive resources 251 to 262.
                case CutResultTrendType.RbArmSp1: return ResStr(251);
                case CutResultTrendType.RbArmSp2: return ResStr(252);
                case CutResultTrendType.RbArmSp3: return ResStr(253);
                case CutResultTrendType.RbArmSp4: return ResStr(254);
                case CutResultTrendType.RbArmSp5: return ResStr(255);
                case CutResultTrendType.RbArmSp6: return ResStr(256);
                case CutResultTrendType.RbArmSp7: return ResStr(257);
                case CutResultTrendType.RbArmSp8: return ResStr(258);
                case CutResultTrendType.RbArmSp9: return ResStr(259);
                case CutResultTrendType.RbArmSp10: return ResStr(260);
                case CutResultTrendType.RbArmSp11: return ResStr(261);
                case CutResultTrendType.RbArmSp12: return ResStr(262);
                // AirCutJudge and PowerMeter3P take 263 and 264. Resources 265 to 268 are used by
                // the PowerN, TemperatureN and HumidityN formats and by the temperature unit.
                case CutResultTrendType.AirCutJudge: return ResStr(263);
                case CutResultTrendType.PowerMeter3P: return ResStr(264);
                // RbSearchGap and RbPoseMeter have display names here but no Key case, so their
                // keys come from Info.
                case CutResultTrendType.RbSearchGap: return ResStr(272);
                case CutResultTrendType.RbPoseMeter: return ResStr(273);
                case CutResultTrendType.MillingMainAxisLoad: return ResStr(274);
                case CutResultTrendType.LoopCnt: return ResStr(280);
                // The eighteen Spindle kinds use consecutive resources 281 to 298, in the order of
                // these cases.
                case CutResultTrendType.Spindle1H: return ResStr(281);
                case CutResultTrendType.Spindle1R1H: return ResStr(282);
                case CutResultTrendType.Spindle1R2H: return ResStr(283);
                case CutResultTrendType.Spindle2H: return ResStr(284);
                case CutResultTrendType.Spindle2R1H: return ResStr(285);
                case CutResultTrendType.Spindle2R2H: return ResStr(286);
                case CutResultTrendType.Spindle1R1Ld: return ResStr(287);
                case CutResultTrendType.Spindle1R2Ld: return ResStr(288);
                case CutResultTrendType.Spindle2R1Ld: return ResStr(289);
                case CutResultTrendType.Spindle2R2Ld: return ResStr(290);
                case CutResultTrendType.Spindle1Ld: return ResStr(291);
                case CutResultTrendType.Spindle2Ld: return ResStr(292);
                case CutResultTrendType.Spindle1R1Trq: return ResStr(293);
                case CutResultTrendType.Spindle1R2Trq: return ResStr(294);
                case CutResultTrendType.Spindle2R1Trq: return ResStr(295);
                case CutResultTrendType.Spindle2R2Trq: return ResStr(296);
                case CutResultTrendType.Spindle1Trq: return ResStr(297);
                case CutResultTrendType.Spindle2Trq: return ResStr(298);
                // ToolAngleInterval takes 312 and ToolAngle 313, the reverse of their order in
                // GetAllReadEnums.
                case CutResultTrendType.ToolAngleInterval: return ResStr(312);
                case CutResultTrendType.ToolAngle: return ResStr(313);
                case CutResultTrendType.XyzAbsorefPositionX: return ResStr(314);
                // Each position kind has its own resource number in sequence from 314 to 331.
                // Inserting a kind in the middle would mean renumbering the resources or breaking
                // the sequence.
                case CutResultTrendType.XyzAbsorefPositionY: return ResStr(315);
                case CutResultTrendType.XyzAbsorefPositionZ: return ResStr(316);
                case CutResultTrendType.XyzAbsorefPositionDiffX: return ResStr(317);
                case CutResultTrendType.XyzAbsorefPositionDiffY: return ResStr(318);
                case CutResultTrendType.XyzAbsorefPositionDiffZ: return ResStr(319);
                case CutResultTrendType.XyzReturnposVisualX: return ResStr(320);
                case CutResultTrendType.XyzReturnposVisualY: return ResStr(321);
                case CutResultTrendType.XyzReturnposVisualZ: return ResStr(322);
                case CutResultTrendType.XyzMeasurePositionX: return ResStr(323);
                case CutResultTrendType.XyzMeasurePositionY: return ResStr(324);
                case CutResultTrendType.XyzMeasurePositionZ: return ResStr(325);
                case CutResultTrendType.XyzMeasurePositionDiffX: return ResStr(326);
                case CutResultTrendType.XyzMeasurePositionDiffY: return ResStr(327);
                case CutResultTrendType.XyzMeasurePositionDiffZ: return ResStr(328);
                case CutResultTrendType.XyzReturnposResultX: return ResStr(329);
                case CutResultTrendType.XyzReturnposResultY: return ResStr(330);
                case CutResultTrendType.XyzReturnposResultZ: return ResStr(331);
                // FanucLoadTorque uses 335, and the optimal-speed and process-monitor kinds below
                // use 337 to 343.
                case CutResultTrendType.FanucLoadTorque: return ResStr(335);
                case CutResultTrendType.OptimalSpeed:
                    return ResStr(337);
                case CutResultTrendType.ProcsMonitorRun:
                    return ResStr(338);
                case CutResultTrendType.ProcsMonitorLimit:
                    return ResStr(339);
                case CutResultTrendType.ProcsMonitorCod:
                    return ResStr(340);
                case CutResultTrendType.ProcsMonitorSv:
                    return ResStr(341);
                case CutResultTrendType.ProcsMonitorHome:
                    return ResStr(342);
                case CutResultTrendType.ProcsMonitorRc:
                    return ResStr(343);
                case CutResultTrendType.AeFftCsv:
                case CutResultTrendType.WelderFftCsv:
                    // The FFT-CSV kinds show the name Info holds, not a resource string.
                    return Info[type].Name;
                // The numbered groups arrive here. Humidity4, for example, returns
                // string.Format(ResStr(267), 4).
                default:
                    {
                        // DataN is tested first, as in GetNo and Unit.
                        if (IsDataN(type))
                        {
                            // DataN kinds use their storage key as their display name, so Name and
                            // Key return the same text for them.
                            return Key(type);
                        }
                        // Each resource text is formatted with the kind's running number as its
                        // only argument. For example, the third PowerNs entry is formatted with 3.
                        if (type.IsPowerN()) { return string.Format(ResStr(265), type.No()); }
                        if (type.IsTemperatureN()) { return string.Format(ResStr(266), type.No()); }
                        if (type.IsHumidityN()) { return string.Format(ResStr(267), type.No()); }
                        if (type.IsResistanceN()) { return string.Format(ResStr(275), type.No()); }
                        // Axis3Angle formats resource 299 with 3, and Axis3Torque formats resource
                        // 300 with 3.
                        if (type.IsAxisNAngle()) { return string.Format(ResStr(299), type.No()); }
                        if (type.IsAxisNTorque()) { return string.Format(ResStr(300), type.No()); }
                        // The PM tests go through FormatStr with the same running number;
                        // Pm2point5N6 formats resource 302 with 6.
                        if (type.IsPm1N()) { return ResStr(301).FormatStr(type.No()); }
                        if (type.IsPm2point5N()) { return ResStr(302).FormatStr(type.No()); }
                        if (type.IsPm4N()) { return ResStr(303).FormatStr(type.No()); }
                        if (type.IsPm10N()) { return ResStr(304).FormatStr(type.No()); }
                        // Each acceleration axis has its own resource, 305 to 307, and the number
                        // counts within that axis, so AccMps2Z1 formats 307 with 1.
                        if (type.IsAccMps2XN()) { return ResStr(305).FormatStr(type.No()); }
                        if (type.IsAccMps2YN()) { return ResStr(306).FormatStr(type.No()); }
                        if (type.IsAccMps2ZN()) { return ResStr(307).FormatStr(type.No()); }
                        // Plain current and voltage channels format with their own running number,
                        // and the conversion channels with theirs. For example, the second entry
                        // of SensorCurrentConversionNs is formatted with 2.
                        if (type.IsSensorCurrentN()) { return ResStr(308).FormatStr(type.No()); }
                        if (type.IsSensorCurrentConversionN()) { return ResStr(309).FormatStr(type.No()); }
                        if (type.IsSensorVoltN()) { return ResStr(310).FormatStr(type.No()); }
                        if (type.IsSensorVoltConversionN()) { return ResStr(311).FormatStr(type.No()); }
                        // The number is zero-padded to three digits, so No 7 gives "FFT007" and No
                        // 12 gives "FFT012"; this text is not localized.
                        if (type.IsFftAggregateN()) { return $"FFT{type.No():000}"; }

                        // A kind that matches nothing gets an empty name rather than an exception.
                        return "";
                    }
            }
        }

        private static string ResStr(int no)
        {
            // All display texts come from the "Enum" section of App.ResStr by number, so
            // renumbering entries there changes every name and unit that uses them.
            return App.ResStr.Get("Enum", no);
        }
        #endregion

        #region IsInchConvertValue
        /// <summary>
        /// インチ単位へ変換可能な値か
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool IsInchConvertValue(this CutResultTrendType type)
        {
            // Fifteen kinds whose unit changes under inch display; InchUnit gives every other kind
            // its metric text.
            switch (type)
            {
                case CutResultTrendType.X:
                case CutResultTrendType.Y:
                case CutResultTrendType.Z:
                case CutResultTrendType.WorkX:
                case CutResultTrendType.WorkY:
                case CutResultTrendType.WorkZ:
                // Feeds in mm/min and in mm/rev are both here, so both switch to inch units.
                case CutResultTrendType.FeedRate:
                case CutResultTrendType.ModalF:
                case CutResultTrendType.TOffsetMachineX:
                case CutResultTrendType.TOffsetMachineY:
                case CutResultTrendType.TOffsetMachineZ:
                case CutResultTrendType.FeedRatePerRev:
                case CutResultTrendType.ModalSMPerMin:
                case CutResultTrendType.ModalFRev:
                case CutResultTrendType.MainAxisRevMPerMin:
                    return true;
                // Rotary axes, spindle speed, robot positions and all sensor groups return false
                // and stay metric.
                default: return false;
            }
        }
        #endregion

        #region IsMmToInchValue
        /// <summary>
        /// mmを記憶しておいてinchに切り替えられる値か
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool IsMmToInchValue(this CutResultTrendType type)
        {
            // This set is narrower than IsInchConvertValue. ModalSMPerMin, MainAxisRevMPerMin and
            // ModalFRev get inch units for display, but return false here, as every unlisted kind
            // does.
            switch (type)
            {
                // Twelve kinds: the linear machine, work and tool-offset positions, the two
                // per-minute feeds and FeedRatePerRev.
                case CutResultTrendType.X:
                case CutResultTrendType.Y:
                case CutResultTrendType.Z:
                case CutResultTrendType.WorkX:
                case CutResultTrendType.WorkY:
                case CutResultTrendType.WorkZ:
                case CutResultTrendType.FeedRate:
                case CutResultTrendType.ModalF:
                case CutResultTrendType.TOffsetMachineX:
                case CutResultTrendType.TOffsetMachineY:
                case CutResultTrendType.TOffsetMachineZ:
                case CutResultTrendType.FeedRatePerRev:
                    return true;
                // These two cases only make the false explicit; the result is the same as the
                // default.
                case CutResultTrendType.MainAxisRevMPerMin:
                case CutResultTrendType.ModalSMPerMin:
                    return false;
                default: return false;
            }
        }
        #endregion

        #region InchUnit
        /// <summary>
        /// インチ単位
        /// </summary>
        public static string InchUnit(this CutResultTrendType type, bool withBlacket)
        {
            // Delegates to the one-argument InchUnit, which already returns the metric unit for
            // non-inch kinds.
            var ret = InchUnit(type);
            // An empty unit stays empty instead of becoming "[]", so unitless kinds add nothing
            // after their name.
            if (withBlacket && ret != "") ret = "[" + ret + "]";
            // FeedRate gives "[inch/min]", while CutForceRawData, whose metric unit is empty,
            // gives "".
            return ret;
        }
        /// <summary>
        /// インチ単位
        /// </summary>
        public static string InchUnit(this CutResultTrendType type)
        {
            // Kinds outside the inch set keep their metric unit text even when inch display is
            // chosen. For example, CutTorque stays "Nm" and WireFeedRate1 stays "m/min".
            if (!type.IsInchConvertValue())
            {
                // The one-argument Unit never adds brackets; the two-argument InchUnit adds them
                // afterwards.
                return type.Unit();
            }
            switch (type)
            {
                // These cases apply only to kinds that IsInchConvertValue accepted above.
                case CutResultTrendType.X:
                case CutResultTrendType.Y:
                case CutResultTrendType.Z:
                case CutResultTrendType.WorkX:
                case CutResultTrendType.WorkY:
                case CutResultTrendType.WorkZ:
                case CutResultTrendType.TOffsetMachineX:
                case CutResultTrendType.TOffsetMachineY:
                case CutResultTrendType.TOffsetMachineZ:
                case CutResultTrendType.SearchGap:
                    // Linear positions all become "inch", whatever their metric unit was.
                    return "inch";
                case CutResultTrendType.FeedRate:
                case CutResultTrendType.ModalF:
                    // Per-minute feeds become inch/min, and per-revolution feeds (FeedRatePerRev,
                    // ModalFRev) become inch/rev.
                    return "inch/min";
                case CutResultTrendType.FeedRatePerRev:
                    return "inch/rev";
                // Surface-speed kinds (ModalSMPerMin and MainAxisRevMPerMin) switch to yard/min,
                // not inch/min.
                case CutResultTrendType.ModalSMPerMin:
                    return "yard/min";
                case CutResultTrendType.ModalFRev:
                    return "inch/rev";
                case CutResultTrendType.MainAxisRevMPerMin:
                    return "yard/min";
                default: return "";
            }
        }
        #endregion

        /// <summary>
        /// FeedRate with the default Mm gives ResStr(25) + "[mm/min]", and with an inch unit
        /// ResStr(25) + "[inch/min]". CutForce gives ResStr(9) + "[N]" in both cases, because it is
        /// not an inch kind.
        /// </summary>
        public static string NameWithUnit(this CutResultTrendType item, CutTorqueSrc torqueSrc = CutTorqueSrc.Both, GalleVio.Enums.LengthUnitType unitType = GalleVio.Enums.LengthUnitType.MM)
        {
            // The name and the bracketed unit are joined with no space in between, for example the
            // name followed directly by "[mm]". Inch units are used only when unitType.IsInch() is
            // true, and the default is Mm.
            return Name(item, torqueSrc) + Unit(item, true, unitType);
        }



        #region Unit
        /// <summary>
        /// 単位
        /// </summary>
        public static string Unit(this CutResultTrendType type, bool withBlacket, GalleVio.Enums.LengthUnitType unitType)
        {
            // Inch display goes through InchUnit, which itself falls back to the metric unit for
            // kinds outside the inch set. Every other unit type gets the metric text.
            if (unitType.IsInch())
            {
                // Brackets are added inside InchUnit, following the same empty-unit rule.
                return InchUnit(type, withBlacket);
            }
            // Every unit type that is not inch, including the default Mm, takes the metric
            // overload.
            return Unit(type, withBlacket);
        }
        /// <summary>
        /// 単位
        /// </summary>
        public static string Unit(this CutResultTrendType type, bool withBlacket)
        {
            // The bare unit text comes first, and brackets are added only when it is non-empty.
            var ret = Unit(type);
            // With withBlacket false the bare text is returned, so Unit(type, false) equals
            // Unit(type).
            if (withBlacket && ret != "") ret = "[" + ret + "]";
            // Same bracket rule as the inch overload: an empty unit gets no brackets.
            return ret;
        }
        /// <summary>
        /// 単位
        /// </summary>
        public static string Unit(this CutResultTrendType type)
        {
            // Returns the metric unit text, or "" for kinds without one. Fixed kinds come from the
            // switch and numbered groups from the tests in the default. Resources 201, 228, 229,
            // 268, 276 and 332 make some units follow the display language. A kind that matches
            // nothing returns "" rather than throwing.
            switch (type)
            {
                // The single-channel kind and channels 2 to 8 share one unit, so adding a channel
                // means adding it to each such case list in this method.
                case CutResultTrendType.CutForce:
                case CutResultTrendType.CutForce2:
                case CutResultTrendType.CutForce3:
                case CutResultTrendType.CutForce4:
                case CutResultTrendType.CutForce5:
                case CutResultTrendType.CutForce6:
                case CutResultTrendType.CutForce7:
                case CutResultTrendType.CutForce8:
                    // All eight CutForce channels are in newtons.
                    return "N";
                // The raw force channels, Current1 to Current4, the modal G and M codes,
                // DataGetFlag, Spmeter and FanucLoadTorque are unitless.
                case CutResultTrendType.CutForceRawData:
                case CutResultTrendType.Current1:
                case CutResultTrendType.Current2:
                case CutResultTrendType.Current3:
                case CutResultTrendType.Current4:
                case CutResultTrendType.ModalG:
                case CutResultTrendType.ModalM:
                case CutResultTrendType.CutForceRawData2:
                case CutResultTrendType.CutForceRawData3:
                case CutResultTrendType.CutForceRawData4:
                case CutResultTrendType.CutForceRawData5:
                case CutResultTrendType.CutForceRawData6:
                case CutResultTrendType.CutForceRawData7:
                case CutResultTrendType.CutForceRawData8:
                case CutResultTrendType.DataGetFlag:
                case CutResultTrendType.Spmeter:
                case CutResultTrendType.FanucLoadTorque:
                    // Unitless kinds return "" and therefore get no brackets.
                    return "";
                // All eight torque channels are in Nm.
                case CutResultTrendType.CutTorque:
                case CutResultTrendType.CutTorque2:
                case CutResultTrendType.CutTorque3:
                case CutResultTrendType.CutTorque4:
                case CutResultTrendType.CutTorque5:
                case CutResultTrendType.CutTorque6:
                case CutResultTrendType.CutTorque7:
                case CutResultTrendType.CutTorque8:
                    return "Nm";
                // Machine, work, tool-offset, robot, slide, sensor, search and lift positions are
                // mm. InchUnit turns only X, Y, Z and their Work and TOffsetMachine forms into
                // "inch", and the rest stay mm.
                case CutResultTrendType.X:
                case CutResultTrendType.Y:
                case CutResultTrendType.Z:
                case CutResultTrendType.WorkX:
                case CutResultTrendType.WorkY:
                case CutResultTrendType.WorkZ:
                case CutResultTrendType.TOffsetMachineX:
                case CutResultTrendType.TOffsetMachineY:
                case CutResultTrendType.TOffsetMachineZ:
                case CutResultTrendType.RobotX:
                case CutResultTrendType.RobotY:
                case CutResultTrendType.RobotZ:
                case CutResultTrendType.SlideR:
                case CutResultTrendType.SlideS:
                case CutResultTrendType.SlideT:
                case CutResultTrendType.SensX:
                case CutResultTrendType.SensY:
                case CutResultTrendType.SensZ:
                case CutResultTrendType.SearchSftX:
                case CutResultTrendType.SearchSftY:
                case CutResultTrendType.SearchSftZ:
                case CutResultTrendType.SearchGap:
                case CutResultTrendType.LiftR:
                case CutResultTrendType.LiftS:
                case CutResultTrendType.LiftT:
                    return "mm";
                // Per-minute feeds; their inch form is inch/min.
                case CutResultTrendType.FeedRate:
                case CutResultTrendType.ModalF:
                    return "mm/min";
                // FeedRatePerRev shares its unit with ModalFRev further down.
                case CutResultTrendType.FeedRatePerRev:
                    return "mm/rev";
                // MainAxisRev, its channels 2 to 8 and ModalS are in rpm; ModalSMPerMin and
                // MainAxisRevMPerMin below use m/min.
                case CutResultTrendType.MainAxisRev:
                case CutResultTrendType.ModalS:
                case CutResultTrendType.MainAxisRev2:
                case CutResultTrendType.MainAxisRev3:
                case CutResultTrendType.MainAxisRev4:
                case CutResultTrendType.MainAxisRev5:
                case CutResultTrendType.MainAxisRev6:
                case CutResultTrendType.MainAxisRev7:
                case CutResultTrendType.MainAxisRev8:
                    return "rpm";
                case CutResultTrendType.LoadMeterX:
                case CutResultTrendType.LoadMeterY:
                case CutResultTrendType.LoadMeterZ:
                case CutResultTrendType.LoadMeterB:
                case CutResultTrendType.LoadMeterA:
                case CutResultTrendType.LoadMeterC:
                    // Load meters are unitless here, while the spindle load kinds further down use
                    // "%".
                    return "";
                // The overrides, the SpmeterValue channels and MillingMainAxisLoad are
                // percentages, while the bare Spmeter above and FeedOverrideCancel below are
                // unitless.
                case CutResultTrendType.FeedOverride2:
                case CutResultTrendType.MainAxisRevOverride:
                case CutResultTrendType.SecondFeedOverride2:
                case CutResultTrendType.CalcFeedOverride2:
                case CutResultTrendType.CalcMainAxisOverride:
                case CutResultTrendType.SpmeterValue1:
                case CutResultTrendType.SpmeterValue2:
                case CutResultTrendType.SpmeterValue3:
                case CutResultTrendType.SpmeterValue4:
                case CutResultTrendType.SpmeterValue5:
                case CutResultTrendType.SpmeterValue6:
                case CutResultTrendType.SpmeterValue7:
                case CutResultTrendType.SpmeterValue8:
                case CutResultTrendType.MillingMainAxisLoad:
                    return "%";
                case CutResultTrendType.FeedOverrideCancel:
                    return "";
                // The accelerometer and AE kinds use "mV/g", while the AccMps2 groups get "m/s^2"
                // in the default.
                case CutResultTrendType.AccX:
                case CutResultTrendType.AccY:
                case CutResultTrendType.AccZ:
                case CutResultTrendType.AE:
                    return "mV/g";
                // The FFT and FFT-CSV kinds are unitless.
                case CutResultTrendType.AccXFft:
                case CutResultTrendType.AccYFft:
                case CutResultTrendType.AccZFft:
                case CutResultTrendType.AeFft:
                case CutResultTrendType.AeFftCsv:
                case CutResultTrendType.WelderFftCsv:
                    return "";
                case CutResultTrendType.B:
                case CutResultTrendType.A:
                case CutResultTrendType.C:
                case CutResultTrendType.EulerA:
                case CutResultTrendType.EulerB:
                case CutResultTrendType.EulerC:
                case CutResultTrendType.PosU:
                case CutResultTrendType.PosV:
                case CutResultTrendType.PosW:
                case CutResultTrendType.PosJ:
                case CutResultTrendType.PosK:
                case CutResultTrendType.PosL:
                case CutResultTrendType.WorkA:
                case CutResultTrendType.WorkB:
                case CutResultTrendType.WorkC:
                case CutResultTrendType.TOffsetMachineA:
                case CutResultTrendType.TOffsetMachineB:
                case CutResultTrendType.TOffsetMachineC:
                    // Resource 201 is the unit for A, B, C, the Euler, Pos, WorkA–C and
                    // TOffsetMachineA–C kinds, and also for AxisNAngle kinds below. Its text
                    // therefore follows the display language.
                    return ResStr(201);
                // RobotSp and the Ch4, gas-check and arc-failure kinds are unitless.
                case CutResultTrendType.RobotSp:
                case CutResultTrendType.Ch4:
                case CutResultTrendType.Ch4StdDev:
                case CutResultTrendType.GasCheck:
                case CutResultTrendType.ArcFailed:
                    return "";
                // Welder, load and PosU/V/W current kinds are in amperes; SensAimX and SensAimZ
                // further down also return "A".
                case CutResultTrendType.WelderCurrent:
                case CutResultTrendType.SetCurrent:
                case CutResultTrendType.LoadCurrent:
                case CutResultTrendType.CurrentStdDev:
                case CutResultTrendType.LoadCurrentStdDev:
                case CutResultTrendType.Im:
                case CutResultTrendType.WelderCurrent2:
                case CutResultTrendType.PosUCurrent:
                case CutResultTrendType.PosVCurrent:
                case CutResultTrendType.PosWCurrent:
                    return "A";
                // Welder and set voltages and their standard deviation are in volts.
                case CutResultTrendType.WelderVolt:
                case CutResultTrendType.SetVolt:
                case CutResultTrendType.VoltStdDev:
                    return "V";
                // Wire feed uses m/min, and Speed below uses cm/min.
                case CutResultTrendType.WireFeedRate1:
                case CutResultTrendType.WireFeedRate2:
                    return "m/min";
                case CutResultTrendType.Speed:
                    return "cm/min";
                case CutResultTrendType.WvAmp:
                    return "mm";
                // WvFreq is in hertz and WvAmp above is in mm.
                case CutResultTrendType.WvFreq:
                    return "Hz";
                case CutResultTrendType.SensAimX:
                case CutResultTrendType.SensAimZ:
                    return "A";
                // The raw modal S and F units are resources 228 and 229, so they change with the
                // display language.
                case CutResultTrendType.ModalSRaw:
                    return ResStr(228);
                // ModalSMPerMin and MainAxisRevMPerMin share m/min, and InchUnit turns both into
                // yard/min.
                case CutResultTrendType.ModalSMPerMin:
                    return "m/min";
                case CutResultTrendType.ModalFRaw:
                    return ResStr(229);
                case CutResultTrendType.ModalFRev:
                    return "mm/rev";
                case CutResultTrendType.IsG94:
                    return "";
                case CutResultTrendType.IsG96:
                    return "";
                case CutResultTrendType.MainAxisRevMPerMin:
                    return "m/min";
                case CutResultTrendType.AiAbnormalValue:
                    return "";
                case CutResultTrendType.AiAbnormalThreshold:
                    return "";
                case CutResultTrendType.OpMode:
                    return "";
                // FocusPosition is in mm; LaserOutput, PowerMeter and PowerMeter3P are in W.
                case CutResultTrendType.FocusPosition:
                    return "mm";
                case CutResultTrendType.RingSensor:
                    return "";
                case CutResultTrendType.LaserOutput:
                    return "W";
                case CutResultTrendType.PowerMeter:
                    return "W";
                // RbArmSp1 is unitless, RbArmSp2 to RbArmSp10 are mm, and RbArmSp11 and RbArmSp12
                // are unitless again.
                case CutResultTrendType.RbArmSp1:
                    return "";
                case CutResultTrendType.RbArmSp2:
                case CutResultTrendType.RbArmSp3:
                case CutResultTrendType.RbArmSp4:
                case CutResultTrendType.RbArmSp5:
                case CutResultTrendType.RbArmSp6:
                case CutResultTrendType.RbArmSp7:
                case CutResultTrendType.RbArmSp8:
                case CutResultTrendType.RbArmSp9:
                case CutResultTrendType.RbArmSp10:
                    return "mm";
                case CutResultTrendType.RbArmSp11:
                    return "";
                case CutResultTrendType.RbArmSp12:
                    return "";
                case CutResultTrendType.AirCutJudge:
                    return "";
                // PowerMeter3P is in watts, the same unit the default gives the PowerNs channels.
                case CutResultTrendType.PowerMeter3P:
                    return "W";
                // LoopCnt is shown in minutes.
                case CutResultTrendType.LoopCnt:
                    return "min";
                // The Spindle kinds are spread over several case groups: mm for Spindle1H,
                // Spindle1R1H, Spindle1R2H and Spindle2R1H; % for the six load kinds and for
                // Spindle1R1Trq, Spindle1R2Trq and Spindle2R1Trq; sec for Spindle2R2Trq; and ""
                // for Spindle2H, Spindle2R2H, Spindle1Trq and Spindle2Trq further down.
                case CutResultTrendType.Spindle1H:
                case CutResultTrendType.Spindle1R1H:
                case CutResultTrendType.Spindle1R2H:
                    return "mm";
                case CutResultTrendType.Spindle2R1H:
                    return "mm";
                case CutResultTrendType.Spindle1R1Ld:
                case CutResultTrendType.Spindle1R2Ld:
                case CutResultTrendType.Spindle2R1Ld:
                case CutResultTrendType.Spindle2R2Ld:
                case CutResultTrendType.Spindle1Ld:
                case CutResultTrendType.Spindle2Ld:
                case CutResultTrendType.Spindle1R1Trq:
                case CutResultTrendType.Spindle1R2Trq:
                case CutResultTrendType.Spindle2R1Trq:
                    return "%";
                case CutResultTrendType.Spindle2R2Trq:
                    return "sec";
                // ToolAngleInterval is in mm3 and ToolAngle in mm.
                case CutResultTrendType.ToolAngleInterval:
                    return "mm3";
                case CutResultTrendType.ToolAngle:
                    return "mm";
                // Absolute reference and measured positions are in mm.
                case CutResultTrendType.XyzAbsorefPositionX:
                case CutResultTrendType.XyzAbsorefPositionY:
                case CutResultTrendType.XyzAbsorefPositionZ:
                case CutResultTrendType.XyzMeasurePositionX:
                case CutResultTrendType.XyzMeasurePositionY:
                case CutResultTrendType.XyzMeasurePositionZ:
                    return "mm";
                case CutResultTrendType.XyzAbsorefPositionDiffX:
                case CutResultTrendType.XyzAbsorefPositionDiffY:
                case CutResultTrendType.XyzAbsorefPositionDiffZ:
                case CutResultTrendType.XyzMeasurePositionDiffX:
                case CutResultTrendType.XyzMeasurePositionDiffY:
                case CutResultTrendType.XyzMeasurePositionDiffZ:
                    // Resource 332 is the unit for the position-difference kinds, while the
                    // positions themselves use "mm".
                    return ResStr(332);
                // These kinds are unitless. They would reach "" through the default as well, but
                // listing them here skips the group tests.
                case CutResultTrendType.RbSearchGap:
                case CutResultTrendType.RbPoseMeter:
                case CutResultTrendType.Spindle2H:
                case CutResultTrendType.Spindle2R2H:
                case CutResultTrendType.Spindle1Trq:
                case CutResultTrendType.Spindle2Trq:
                case CutResultTrendType.XyzReturnposVisualX:
                case CutResultTrendType.XyzReturnposVisualY:
                case CutResultTrendType.XyzReturnposVisualZ:
                case CutResultTrendType.XyzReturnposResultX:
                case CutResultTrendType.XyzReturnposResultY:
                case CutResultTrendType.XyzReturnposResultZ:
                case CutResultTrendType.OptimalSpeed:
                case CutResultTrendType.ProcsMonitorRun:
                case CutResultTrendType.ProcsMonitorLimit:
                case CutResultTrendType.ProcsMonitorCod:
                case CutResultTrendType.ProcsMonitorSv:
                case CutResultTrendType.ProcsMonitorHome:
                case CutResultTrendType.ProcsMonitorRc:
                    return "";

                default:
                    {
                        // DataN kinds are unitless, as is any kind matched nowhere in this method.
                        if (IsDataN(type)) { return ""; }
                        // Power channels are in watts, like PowerMeter3P above.
                        if (type.IsPowerN()) { return "W"; }
                        // The temperature and resistance units come from resources 268 and 276 and
                        // follow the display language.
                        if (type.IsTemperatureN()) { return ResStr(268); }
                        if (type.IsHumidityN()) { return "%"; }
                        if (type.IsResistanceN()) { return ResStr(276); }
                        // AxisNAngle kinds share resource 201 with the axis kinds above, and
                        // AxisNTorque kinds share "%" with the spindle load kinds.
                        if (type.IsAxisNAngle()) { return ResStr(201); }
                        if (type.IsAxisNTorque()) { return "%"; }
                        // All PM sizes share "mg/m3", and all three acceleration axes share
                        // "m/s^2".
                        if (type.IsPmN()) { return "mg/m3"; }
                        if (type.IsAccMps2N()) { return "m/s^2"; }
                        // Plain sensor currents are in mA and voltages in mV; their conversion
                        // channels are unitless.
                        if (type.IsSensorCurrentN()) { return "mA"; }
                        if (type.IsSensorCurrentConversionN()) { return ""; }
                        if (type.IsSensorVoltN()) { return "mV"; }
                        if (type.IsSensorVoltConversionN()) { return ""; }
                        if (type.IsFftAggregateN()) { return ""; }
                        return "";
                    }
            }
        }
        #endregion


        private static bool IsHandlingRobotTrend(this CutResultTrendType type)
        {
            // Used only by IsMinusSupport; HandlingRobots has no public accessor.
            return HandlingRobotsHashSet.Contains(type);
        }

        /// <summary>
        /// True for axis angle and torque channels, data and power channels, PowerMeter3P, the Xyz
        /// kinds and the 24 kinds of OtherMinusSupports. Every other kind returns false, for
        /// example the temperature, humidity, PM and FftAggregate channels.
        /// </summary>
        public static bool IsMinusSupport(this CutResultTrendType type)
        {
            // Any single match gives true, so the order of these checks does not matter.
            if (type.IsAxisNAngle())
            {
                return true;
            }
            if (type.IsAxisNTorque())
            {
                return true;
            }
            // PowerMeter3P is not in PowerNs but is treated like a power channel, as it is in
            // GetSameScaleTypes.
            if (type.IsDataN() || type.IsPowerN() || type == CutResultTrendType.PowerMeter3P)
            {
                return true;
            }
            // Xyz kinds are found through HandlingRobots, so a new Xyz kind is covered without
            // editing this method.
            if (type.IsHandlingRobotTrend())
            {
                return true;
            }

            // Any kind not covered above is supported only if it is listed in OtherMinusSupports.
            return OtherMinusSupportsHashSet.Contains(type);
        }
        
        public static bool IsMinusSupport(this CutResultTrendType? type)
        {
            // A null kind gives false.
            return type.HasValue && type.Value.IsMinusSupport();
        }
        /// <summary>
        /// Data001 is the first entry of DataNs, and also the fallback GetDataN returns for an
        /// out-of-range number.
        /// </summary>
        public static CutResultTrendType DefaultCutResultTrendType(this MachineMajorType type)
        {
            // Cases are tried top to bottom and the first true one wins. A type that passes both
            // IsLaserWelder and IsWelderGroup gets LaserOutput only because its case comes first,
            // so keep that order. A type matching no case defaults to CutForce, the same as the MC
            // group.
            return
                type.Switch()
                    .Case<CutResultTrendType>(x => x.IsMcGroup(), CutResultTrendType.CutForce)
                    .Case(x => x.IsLaserWelder(), CutResultTrendType.LaserOutput)
                    .Case(x => x.IsWelderGroup(), CutResultTrendType.WelderCurrent)
                    .Case(x => x.IsCsvGroup(), CutResultTrendType.Data001)
                    .Case(x => x.IsEnOcean(), CutResultTrendType.PowerMeter3P)
                    .Case(x => x.IsHandlingRobot(), CutResultTrendType.XyzAbsorefPositionX)
                    .Case(x => x.IsTransferRobotsArm(), CutResultTrendType.ProcsMonitorCod)
                    .Default(CutResultTrendType.CutForce);
        }
        #region IsDataN
        /// <summary>
        /// Membership test against the DataN hash set, which must match DataNs.
        /// </summary>
        public static bool IsDataN(this CutResultTrendType type)
        {
            return DataNsHashSet.Contains(type);
        }
        #endregion
        #region IsPowerN
        public static bool IsPowerN(this CutResultTrendType type)
        {
            // Power1 to Power10 only; PowerMeter3P returns false.
            return PowerNsHashSet.Contains(type);
        }
        #endregion
        #region IsTemperatureN
        public static bool IsTemperatureN(this CutResultTrendType type)
        {
            // This and the other group tests below only read their sets, which nothing in this
            // class changes after the static constructor.
            return TemperatureNsHashSet.Contains(type);
        }
        #endregion
        #region IsHumidityN
        public static bool IsHumidityN(this CutResultTrendType type)
        {
            return HumidityNsHashSet.Contains(type);
        }
        #endregion
        #region IsResistanceN
        public static bool IsResistanceN(this CutResultTrendType type)
        {
            return ResistanceNsHashSet.Contains(type);
        }
        #endregion
        #region IsPmN
        public static bool IsPmN(this CutResultTrendType type)
        {
            // True for any size; use IsPm1N and the other size tests when the size matters.
            return PmNsHashSet.Contains(type);
        }
        #endregion
        #region IsPm1N
        public static bool IsPm1N(this CutResultTrendType type)
        {
            // Size tests like this one feed GetNo and Name, which number and name each PM size
            // separately.
            return Pm1NsHashSet.Contains(type);
        }
        #endregion
        #region IsPm2point5N
        public static bool IsPm2point5N(this CutResultTrendType type)
        {
            return Pm2point5NsHashSet.Contains(type);
        }
        #endregion
        #region IsPm4N
        public static bool IsPm4N(this CutResultTrendType type)
        {
            return Pm4NsHashSet.Contains(type);
        }
        #endregion
        #region IsPm10N
        public static bool IsPm10N(this CutResultTrendType type)
        {
            return Pm10NsHashSet.Contains(type);
        }
        #endregion
        #region IsAccMps2XN
        public static bool IsAccMps2XN(this CutResultTrendType type)
        {
            // The per-axis tests serve GetNo, Name and IsNcPathValue, while Unit uses the combined
            // IsAccMps2N.
            return AccMps2XNsHashSet.Contains(type);
        }
        #endregion
        #region IsAccMps2YN
        public static bool IsAccMps2YN(this CutResultTrendType type)
        {
            return AccMps2YNsHashSet.Contains(type);
        }
        #endregion
        #region IsAccMps2ZN
        public static bool IsAccMps2ZN(this CutResultTrendType type)
        {
            return AccMps2ZNsHashSet.Contains(type);
        }
        #endregion
        #region IsAccMps2N
        public static bool IsAccMps2N(this CutResultTrendType type)
        {
            // True for any axis; use the per-axis tests when the axis matters.
            return AccMps2NsHashSet.Contains(type);
        }
        #endregion
        #region IsSensorCurrentN
        public static bool IsSensorCurrentN(this CutResultTrendType type)
        {
            // Plain sensor current channels only; the conversion channels have their own test.
            return SensorCurrentNsHashSet.Contains(type);
        }
        #endregion
        #region IsSensorVoltN
        public static bool IsSensorVoltN(this CutResultTrendType type)
        {
            // Plain voltage channels only; IsSensorVoltConversionN covers the conversions.
            return SensorVoltNsHashSet.Contains(type);
        }
        #endregion
        #region IsSensorCurrentConversionN
        public static bool IsSensorCurrentConversionN(this CutResultTrendType type)
        {
            // Includes the bare SensorCurrentConversion, the first entry of its group.
            return SensorCurrentConversionNsHashSet.Contains(type);
        }
        #endregion
        #region IsSensorVoltConversionN
        public static bool IsSensorVoltConversionN(this CutResultTrendType type)
        {
            // Includes the bare SensorVoltConversion.
            return SensorVoltConversionNsHashSet.Contains(type);
        }
        #endregion

        #region IsAxisNAngle
        public static bool IsAxisNAngle(this CutResultTrendType type)
        {
            // Used by GetNo, IsNcPathValue, Name, Unit and IsMinusSupport.
            return AxisNAnglesHashSet.Contains(type);
        }
        #endregion

        #region IsAxisNTorque
        public static bool IsAxisNTorque(this CutResultTrendType type)
        {
            // Axis1Torque to Axis8Torque; Unit gives them "%", and IsMinusSupport accepts them.
            return AxisNTorquesHashSet.Contains(type);
        }
        #endregion

        #region IsFftAggregateN
        public static bool IsFftAggregateN(this CutResultTrendType type)
        {
            // Used by GetNo, IsNcPathValue, Name and Unit. IsMinusSupport does not check it, so
            // these kinds return false there.
            return FftAggregateNsHashSet.Contains(type);
        }
        #endregion

        #region GetDataN
        public static CutResultTrendType GetDataN(int no)
        {
            // The number is 1-based, so GetDataN(1) returns the first entry of DataNs. Zero,
            // negative numbers and numbers above DataNCount give Data001 through ValueOrDefault's
            // fallback.
            return DataNs.ValueOrDefault(no - 1, CutResultTrendType.Data001);
        }
        #endregion
        #region DataNCount
        public static int DataNCount
        {
            // The upper bound for GetDataN; GetDataN(DataNCount) is the last valid entry.
            get { return DataNs.Count; }
        }
        #endregion
        #region PowerNCount
        /// <summary>
        /// Ten with the present Group call; PowerMeter3P is not counted.
        /// </summary>
        public static int PowerNCount
        {
            get { return PowerNs.Count; }
        }
        #endregion
        #region TemperatureNCount
        /// <summary>
        /// Each count reads its list's size, so it follows the Group range in the static
        /// constructor, which is ten for this group and those below.
        /// </summary>
        public static int TemperatureNCount
        {
            get { return TemperatureNs.Count; }
        }
        #endregion
        #region HumidityNCount
        public static int HumidityNCount
        {
            get { return HumidityNs.Count; }
        }
        #endregion
        #region ResistanceNCount
        public static int ResistanceNCount
        {
            get { return ResistanceNs.Count; }
        }
        #endregion
        #region Pm1NCount
        /// <summary>
        /// Counts one size, ten kinds, not the forty kinds in PmNs.
        /// </summary>
        public static int Pm1NCount
        {
            get { return Pm1Ns.Count; }
        }
        #endregion
        #region Pm2point5NCount
        /// <summary>
        /// Pm2point5NCount and the two counts after it follow their own Group ranges, ten each.
        /// </summary>
        public static int Pm2point5NCount
        {
            get { return Pm2point5Ns.Count; }
        }
        #endregion
        #region Pm4NCount
        public static int Pm4NCount
        {
            get { return Pm4Ns.Count; }
        }
        #endregion
        #region Pm10NCount
        public static int Pm10NCount
        {
            get { return Pm10Ns.Count; }
        }
        #endregion
        #region AccMps2NCount
        public static int AccMps2NCount
        {
            // Counts only the X list; this count is used as the channel count for all three axes.
            get { return AccMps2XNs.Count; }
        }
        #endregion
        #region SensorCurrentNCount
        /// <summary>
        /// Counts the plain sensor currents only; the conversion group has no count property here.
        /// </summary>
        public static int SensorCurrentNCount
        {
            get { return SensorCurrentNs.Count; }
        }
        #endregion
        #region SensorVoltNCount
        /// <summary>
        /// Counts the plain sensor voltages; SensorVoltConversionNs has no count property.
        /// </summary>
        public static int SensorVoltNCount
        {
            get { return SensorVoltNs.Count; }
        }
        #endregion
        #region GetSameScaleTypes
        /// <summary>
        /// 同じ尺度のグループを取得する。
        /// </summary>
        /// <returns></returns>
        public static System.Collections.Generic.IList<CutResultTrendType> GetSameScaleTypes(this CutResultTrendType type)
        {
            // The group list is rebuilt on every call.
            var pairGroupList = new System.Collections.Generic.List<System.Collections.Generic.IList<CutResultTrendType>>();
            // AiAbnormalValue and AiAbnormalThreshold form the first group, so the value and its
            // threshold come back together.
            pairGroupList.Add(List.New(CutResultTrendType.AiAbnormalValue, CutResultTrendType.AiAbnormalThreshold));
            // Power channels and PowerMeter3P share one scale. This group is a new list, while
            // most of the others are the shared read-only collections.
            pairGroupList.Add(PowerNs.Concat(List.New(CutResultTrendType.PowerMeter3P)).ToList());
            // The remaining groups are the shared read-only lists themselves. PmNs and AccMps2Ns
            // put every PM size and every acceleration axis into one group.
            pairGroupList.Add(TemperatureNs);
            pairGroupList.Add(HumidityNs);
            pairGroupList.Add(ResistanceNs);
            pairGroupList.Add(PmNs);
            pairGroupList.Add(AccMps2Ns);
            // Plain and converted currents are separate groups, and so are plain and converted
            // voltages.
            pairGroupList.Add(SensorCurrentNs);
            pairGroupList.Add(SensorCurrentConversionNs);
            pairGroupList.Add(SensorVoltNs);
            pairGroupList.Add(SensorVoltConversionNs);
            // DataNs is not a group here, so a data channel comes back as a one-element list of
            // itself.
            pairGroupList.Add(FftAggregateNs);
            // Contains on these lists is a linear scan, so the cost grows with the size of the
            // groups searched before the match.
            foreach (var p in pairGroupList)
            {
                // Groups are searched in this order and the first one containing the kind is
                // returned, so a kind should sit in only one group.
                if (p.Contains(type))
                {
                    // Returns the group object itself. For the ReadOnlyCollection groups, calling
                    // Add or Remove through the IList throws NotSupportedException, so callers
                    // must copy the group before changing it.
                    return p;
                }
            }
            // A kind in no group gets a scale of its own, as a one-element list.
            return List.New(type);
        }
        #endregion
    }
}
