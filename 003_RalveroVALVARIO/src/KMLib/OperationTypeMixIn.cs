/*
 * Classifies GalleVio OperationType values. Fixed type sets decide which machine major types
 * support a type, and predicates such as IsPrgExec, IsStop and IsRealWork sort a type into groups.
 * GetAll combines its flags with the Support check to list types, and GraphColor picks a colour by
 * testing the predicates in a fixed order. Every member is static and reads only the three arrays
 * and the PrgExecTypes list.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using GalleVio;

namespace Ralvero.VALVARIO.KMLib
{
    /// <summary>
    /// 稼働種別の拡張メソッド集
    /// </summary>
    public static class OperationTypeMixIn
    {
        /// <summary>
        /// Support checks these three sets in this order, so a type in WelderTypes is decided by
        /// IsWelderGroup alone.
        /// </summary>
        private static readonly OperationType[] WelderTypes = { OperationType.WELD, OperationType.TIG, OperationType.ETC, OperationType.STOP };
        private static readonly OperationType[] WorkerTypes = { OperationType.PREPARATION, OperationType.PRE_TREATMENT, OperationType.POST_TREATMENT, OperationType.DELIVERY_PREPARATION, OperationType.MOVE_AND_WAIT, OperationType.ANCILLARY_WORK };
        private static readonly OperationType[] TransferRobotTypes = { OperationType.ArmRobot, OperationType.AutoStop, OperationType.InStop };

        /// <summary>プログラム実行中の種別</summary>
        public static List<OperationType> PrgExecTypes { get; } = new List<OperationType> {
            OperationType.Cutting, OperationType.Cut, OperationType.Operationing, OperationType.Runing, OperationType.Macro, OperationType.Idling,
            OperationType.PosAdjN, OperationType.RouterAreaLoop, OperationType.RouterContour, OperationType.WELD, OperationType.TIG, OperationType.ETC, OperationType.STOP };

        public static List<OperationType> GetAll(bool isTimeType = false, bool defaultTrue = false) => GetAll(null, isTimeType, defaultTrue);

        /// <summary>
        /// 種別一覧。isTimeType は時間を集計する種別だけ、defaultTrue は既定で選ばれる (実在の) 種別だけ。
        /// </summary>
        public static List<OperationType> GetAll(MachineMajorType? majorType, bool isTimeType = false, bool defaultTrue = false)
        {
            // Distinct removes members that share a value. defaultTrue drops Invalid, Unknown and
            // None; isTimeType keeps the program-running types together with Pause, the stop
            // types, PowerOff and Nodata.
            var ret = System.Enum.GetValues(typeof(OperationType)).Cast<OperationType>().Distinct()
                .Where(x => !defaultTrue || (x != OperationType.Invalid && x != OperationType.Unknown && x != OperationType.None))
                .Where(x => !isTimeType || x.IsPrgExec(true) || x.IsStop() || x == OperationType.PowerOff || x == OperationType.Nodata);
            // With no majorType, every type that passed the flag filters is returned.
            if (majorType.HasValue) ret = ret.Where(x => x.Support(majorType.Value));
            return ret.ToList();
        }

        /// <summary>
        /// A type in none of the three sets is supported only by machine-group majors. A
        /// WorkerTypes entry such as PREPARATION needs a major type that is in neither the machine
        /// group nor the welder group.
        /// </summary>
        public static bool Support(this OperationType type, MachineMajorType majorType)
        {
            if (WelderTypes.Contains(type)) return majorType.IsWelderGroup();
            if (WorkerTypes.Contains(type)) return !majorType.IsMcGroup() && !majorType.IsWelderGroup();
            if (TransferRobotTypes.Contains(type)) return majorType.IsTransferRobotsArm();
            return majorType.IsMcGroup();
        }

        /// <summary>
        /// Pause counts as program running only when withPause is true, which the isTimeType filter
        /// in GetAll passes.
        /// </summary>
        public static bool IsPrgExec(this OperationType type, bool withPause = false) => PrgExecTypes.Contains(type) || (withPause && type.IsPause());
        public static bool IsPause(this OperationType type) => type == OperationType.Pause;
        public static bool IsStop(this OperationType type) => type == OperationType.Stop || type == OperationType.STOP || type == OperationType.AutoStop || type == OperationType.InStop;
        public static bool IsWeld(this OperationType type) => type == OperationType.WELD;
        public static bool IsRealWork(this OperationType type) => type == OperationType.Cutting || type == OperationType.Cut || type == OperationType.WELD;
        public static bool IsTransferRobotType(this OperationType type) => TransferRobotTypes.Contains(type);
        /// <summary>
        /// Any type other than these four, including Unknown and None, counts as powered on.
        /// </summary>
        public static bool IsMachinePowerOn(this OperationType type)
            => type != OperationType.PowerOff && type != OperationType.Nodata && type != OperationType.McOrPcOff && type != OperationType.Invalid;

        /// <summary>停止要因コメントに書かれる種別名</summary>
        public static string GetReasonComment(this OperationType type) => type.ToString();

        /// <summary>コメントの無い停止の要因</summary>
        public static GalleVio.KaizenApps.PauseReasons ToPauseReasons(this OperationType type) 
        {
            // The inverse of PauseReasonsMixin's comment table (PowerOff reasons carry PowerOn's comment and so on).
            switch (type)
            {
                case OperationType.PowerOn: return GalleVio.KaizenApps.PauseReasons.PowerOff;
                case OperationType.PowerOff: return GalleVio.KaizenApps.PauseReasons.PowerOn;
                case OperationType.RemoteStart: return GalleVio.KaizenApps.PauseReasons.Read;
                default: return GalleVio.KaizenApps.PauseReasons.Unknown;
            }
        }

        /// <summary>
        /// Name and Key both give the member name, so renaming a member changes any setting key
        /// stored under it.
        /// </summary>
        public static string Name(this OperationType type) => type.ToString();
        /// <summary>The key the type's settings are kept under (its member name).</summary>
        public static string Key(this OperationType type) => type.ToString();

        /// <summary>
        /// The first matching test wins. Cutting is also in PrgExecTypes but gets LimeGreen, and
        /// Idling gets SkyBlue. STOP is in PrgExecTypes, so it gets SkyBlue before the stop test is
        /// reached, while AutoStop and InStop get Red. Any type that matches no test gets
        /// LightGray.
        /// </summary>
        public static Color GraphColor(this OperationType type)
        {
            if (type.IsRealWork() || type == OperationType.Operationing || type == OperationType.Runing) return Color.LimeGreen;
            if (type.IsPrgExec()) return Color.SkyBlue;
            if (type.IsPause()) return Color.Yellow;
            if (type.IsStop()) return Color.Red;
            if (type == OperationType.PowerOff || type == OperationType.McOrPcOff) return Color.Gray;
            return Color.LightGray;
        }
    }
}
