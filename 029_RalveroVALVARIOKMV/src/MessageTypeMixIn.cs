/*
 * Maps each history record kind (MessageType) to what the history search does with it. The
 * Supported set decides which kinds the condition editor offers, and NewCondition builds a fresh,
 * empty search condition for any of them. The other members are lookups keyed only on the kind,
 * such as display name, menu id, grid row class, image or graph support and the machine kinds
 * searched. ColumnsType first tries fixed matches, then looks up a class named "<kind>Columns" in
 * the namespace of ProcessEndColumns, and falls back to ColumnsBase. The set is only read here, so
 * every member gives the same answer for the same kind.
 */
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMV.Columns;
using Ralvero.VALVARIO.KMV.DataSources;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Ralvero.VALVARIO.KMV
{
    /// <summary>
    /// What the history search does with each kind of record.
    /// </summary>
    public static class MessageTypeMixIn
    {
        /// <summary>The kinds the condition editor can search.</summary>
        private static readonly HashSet<MessageType> Supported = new HashSet<MessageType>
        {
            MessageType.CuttingCondition, MessageType.Alarm, MessageType.Aggregate, MessageType.ProcessEnd,
            MessageType.MeasStartEnd, MessageType.ProcessPause, MessageType.ProcessStop, MessageType.McPowerOnOff,
            MessageType.LatestCuttingCondition, MessageType.WeldingCondition, MessageType.LatestWeldingCondition,
            MessageType.CuttingChipsChange, MessageType.ProductionVolume, MessageType.AiAlarm, MessageType.ProcessStart,
            MessageType.ToolingList, MessageType.AnonymousCuttingCondition, MessageType.Photo, MessageType.Hob,
            MessageType.ProcessRecord, MessageType.McIndicatorData, MessageType.ConsumableChange,
            MessageType.CraneInspection, MessageType.ImageJudge,
        };

        /// <summary>
        /// A kind outside the set, such as HighSpeedSamplingToolMonitor or a condition database
        /// kind, gives false, so callers can test here before NewCondition would throw.
        /// </summary>
        public static bool CheckIsSupported(this MessageType type) => Supported.Contains(type);

        /// <summary>
        /// Builds a new list on each call, so a caller may sort or change it without touching the
        /// shared set.
        /// </summary>
        public static List<MessageType> GetSupported() => Supported.ToList();

        /// <summary>A new search condition of a kind the editor can search.</summary>
        public static ConfigBase NewCondition(this MessageType type)
        {
            // Each of the 24 kinds in Supported has its own case below, so a kind that passes
            // CheckIsSupported never reaches the default. Every call returns a new condition
            // object with no state shared between calls.
            switch (type)
            {
                case MessageType.ImageJudge: return new ImageJudgeSearchCondition();
                case MessageType.Aggregate: return new AggregateSearchCondition();
                case MessageType.CraneInspection: return new CraneInspectionSearchCondition();
                case MessageType.Hob: return new HobSearchCondition();
                case MessageType.ConsumableChange: return new ConsumableChangeSearchCondition();
                case MessageType.ProcessRecord: return new ProcessRecordSearchCondition();
                case MessageType.McIndicatorData: return new McIndicatorDataSearchCondition();
                case MessageType.Photo: return new PhotoSearchCondition();
                case MessageType.AiAlarm: return new AiAlarmSearchCondition();
                case MessageType.Alarm: return new AlarmSearchCondition();
                case MessageType.AnonymousCuttingCondition: return new AnonymousCuttingConditionSearchCondition();
                case MessageType.CuttingChipsChange: return new CuttingChipsChangeSearchCondition();
                case MessageType.CuttingCondition: return new CuttingConditionSearchCondition();
                case MessageType.LatestCuttingCondition: return new LatestCuttingConditionSearchCondition();
                case MessageType.LatestWeldingCondition: return new LatestWeldingConditionSearchCondition();
                case MessageType.McPowerOnOff: return new McPowerOnOffSearchCondition();
                case MessageType.MeasStartEnd: return new MeasStartEndSearchCondition();
                case MessageType.ProcessEnd: return new ProcessEndSearchCondition();
                case MessageType.ProcessPause: return new ProcessPauseSearchCondition();
                case MessageType.ProcessStart: return new ProcessStartSearchCondition();
                case MessageType.ProcessStop: return new ProcessStopSearchCondition();
                case MessageType.ProductionVolume: return new ProductionVolumeSearchCondition();
                case MessageType.ToolingList: return new ToolingListSearchCondition();
                case MessageType.WeldingCondition: return new WeldingConditionSearchCondition();
                // Kinds without a condition class, for example Transfer_From_RPU or
                // WeldingConditionDb, end here instead of yielding null.
                default: throw new ArgumentOutOfRangeException(nameof(type));
            }
        }

        /// <summary>
        /// The language argument is ignored, so the name is the enum member's name in every
        /// language, for example "ProcessEnd".
        /// </summary>
        public static string Name(this MessageType type, string language = null) => type.ToString();

        /// <summary>
        /// Gives the same string as Name, so a kind's menu id and display name always match.
        /// </summary>
        public static string MenuId(this MessageType type) => type.ToString();

        /// <summary>
        /// Every kind gets the same system application icon.
        /// </summary>
        public static Icon Icon(this MessageType type) => SystemIcons.Application;

        /// <summary>
        /// Transfer_From_RPU counts as a photo kind although it is not searchable, so its rows
        /// still use PhotoColumns and the image view.
        /// </summary>
        public static bool IsPhoto(this MessageType type) =>
            type == MessageType.Photo || type == MessageType.Transfer_From_RPU;

        /// <summary>
        /// StationaryPhotoRegisterPd20 is grouped with ImageJudge, so both get ImageJudgeColumns
        /// and can show images.
        /// </summary>
        public static bool IsImageJudge(this MessageType type) =>
            type == MessageType.ImageJudge || type == MessageType.StationaryPhotoRegisterPd20;

        /// <summary>Rows of these kinds point at a photo, shown in the image view.</summary>
        public static bool CanImage(this MessageType type) => type.IsPhoto() || type.IsImageJudge();

        /// <summary>Kinds whose values are drawn as a graph beside the grid.</summary>
        public static bool CanGraph(this MessageType type) =>
            type == MessageType.AiAlarm || type == MessageType.McIndicatorData;

        /// <summary>The grid row class of the kind; kinds without one show no columns.</summary>
        public static Type ColumnsType(this MessageType type) =>
            type.IsPhoto() ? typeof(PhotoColumns)
            : type.IsImageJudge() ? typeof(ImageJudgeColumns)
            : type is MessageType.CuttingCondition or MessageType.LatestCuttingCondition or MessageType.AnonymousCuttingCondition ? typeof(CuttingCondition2Columns)
            : type == MessageType.McPowerOnOff ? typeof(MeasStartEndColumns)
            : type == MessageType.ToolingList ? typeof(ToolingColumns)
            : type == MessageType.LatestWeldingCondition ? typeof(WeldingConditionColumns)
            // The other kinds' row classes are named after them (ProcessEndColumns, AlarmColumns ...).
            : typeof(ProcessEndColumns).Assembly.GetType($"{typeof(ProcessEndColumns).Namespace}.{type}Columns") ?? typeof(ColumnsBase);

        /// <summary>The databases of standard conditions, edited among the settings.</summary>
        public static bool IsConditionDb(this MessageType type) =>
            type == MessageType.WeldingConditionDb || type == MessageType.CuttingConditionDb || type == MessageType.GearHobbingConditionDb;

        /// <summary>Latest-data kinds have no time range.</summary>
        public static bool IsLatest(this MessageType type) =>
            type == MessageType.LatestCuttingCondition || type == MessageType.LatestWeldingCondition;

        /// <summary>
        /// The detailed cutting conditions are shown only for machines with full access; the others
        /// are searched through the anonymous cutting conditions.
        /// </summary>
        public static bool IsFullAccessMcOnly(this MessageType type) =>
            type == MessageType.CuttingCondition || type == MessageType.LatestCuttingCondition;

        /// <summary>Process-end rows carry the process data a shortcut file opens.</summary>
        public static bool IsSupportShortcutFile(this MessageType type) => type == MessageType.ProcessEnd;

        /// <summary>Rows with a tool maker and model number can be searched on the web.</summary>
        public static bool IsSupportToolWebSearch(this MessageType type) => type == MessageType.HighSpeedSamplingToolMonitor;

        /// <summary>The machine kinds whose records the kind holds.</summary>
        public static List<MachineMajorType> MajorTypes(this MessageType type)
        {
            // Returns a new list on each call, so callers may change it freely.
            switch (type)
            {
                // Welding kinds search only the two welder kinds, so LatestWeldingCondition gives
                // [ArcWelder, LaserWelder].
                case MessageType.WeldingCondition:
                case MessageType.LatestWeldingCondition:
                    return new List<MachineMajorType> { MachineMajorType.ArcWelder, MachineMajorType.LaserWelder };
                // Cutting, chip, tooling and hob records exist only for MachineMajorType.Machine,
                // so Hob gives a list holding just Machine.
                case MessageType.CuttingCondition:
                case MessageType.LatestCuttingCondition:
                case MessageType.AnonymousCuttingCondition:
                case MessageType.CuttingChipsChange:
                case MessageType.ToolingList:
                case MessageType.Hob:
                    return new List<MachineMajorType> { MachineMajorType.Machine };
                // Any other kind, including the process, alarm and photo kinds, searches every
                // MachineMajorType value in enum declaration order, so a new enum member is picked
                // up here without a code change.
                default:
                    return Enum.GetValues(typeof(MachineMajorType)).Cast<MachineMajorType>().ToList();
            }
        }
    }
}
