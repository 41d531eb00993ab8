/*
 * Turns each history record type into its grid row and picks the sortable columns of a row type.
 * Each converter is an extension method, named ToColumns except for ToAnonymousCol. Each one
 * builds a new row and copies fields one to one, with no lookups or checks, so a null record
 * throws when its members are read. Images, tool lists and work materials are not set here. The
 * sort list reads each shown property's GridDisplay attribute by reflection, so a column is
 * sortable exactly when its attribute sets IsSortEnable to true.
 */
using GalleVio.AzureDb;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Ralvero.VALVARIO.KMV.DataSources
{
    /// <summary>
    /// Turns the records of the history searches into grid rows.
    /// </summary>
    public static class CommonColumns
    {
        /// <summary>The shown columns of the row class that the search can sort by.</summary>
        public static List<GridDisplayInfo> GetSortColumns(Type columnsType) =>
            GridDisplayInfo.GetDisplayColumns(columnsType, Program.Service?.AccountLengthUnit)
                .Where(x => columnsType.GetProperty(x.DisplayProperty)?.GetCustomAttribute<GridDisplayAttributeBase>()?.IsSortEnable == true)
                .ToList();

        /// <summary>
        /// Copies the photo's Id into PhotoId. CaptireImage is left unset, so CaptireImageIsDefault
        /// stays true.
        /// </summary>
        public static PhotoColumns ToColumns(this Photo x) => new PhotoColumns
        {
            McId = x.McId,
            PhotoId = x.Id,
            IsDriveRecorder = x.IsDriveRecorder,
            EquipmentName = x.EquipmentName,
            WorkId = x.WorkId,
            WorkPartsNo = x.WorkPartsNo,
            WorkPartsName = x.WorkPartsName,
            ProcessName = x.ProcessName,
            MainPrgNo = x.MainPrgNo,
            ToolNo = x.ToolNo,
            ToolName = x.ToolName,
        };

        /// <summary>
        /// Keeps both the judgement's own Id and the PhotoId of the photo it judges. Both images
        /// and JudgeImages stay at their defaults.
        /// </summary>
        public static ImageJudgeColumns ToColumns(this ImageJudge x) => new ImageJudgeColumns
        {
            Id = x.Id,
            McId = x.McId,
            PhotoId = x.PhotoId,
            IsDriveRecorder = x.IsDriveRecorder,
            EquipmentName = x.EquipmentName,
            CameraName = x.CameraName,
            ConfigName = x.ConfigName,
            JudgeType = x.JudgeType,
            JudgeResult = x.JudgeResult,
        };

        /// <summary>
        /// Takes the Aggregate type of the GalleVio namespace, named in full, and copies only McId
        /// and AggregateFrom.
        /// </summary>
        public static AggregateColumns ToColumns(this GalleVio.Aggregate x) => new AggregateColumns
        {
            McId = x.McId,
            AggregateFrom = x.AggregateFrom,
        };

        public static AiAlarmColumns ToColumns(this AiAlarm x) => new AiAlarmColumns { McId = x.McId, StartDate = x.StartDate, LearningResultName = x.LearningResultName };

        public static AlarmColumns ToColumns(this Alarm x) => new AlarmColumns { McId = x.McId, StartDate = x.StartDate, AlarmNo = x.AlarmNo, AlarmContent = x.AlarmContent };

        public static CuttingChipsChangeColumns ToColumns(this CuttingChipsChange x) => new CuttingChipsChangeColumns { McId = x.McId, Date = x.Date };

        /// <summary>
        /// The source is a CuttingCondition3 record while the row type is CuttingCondition2Columns;
        /// the same row type also serves ToAnonymousCol.
        /// </summary>
        public static CuttingCondition2Columns ToColumns(this CuttingCondition3 x) => new CuttingCondition2Columns { McId = x.McId, ProcessBeginDate = x.ProcessBeginDate, ToolName = x.ToolName };

        /// <summary>
        /// The anonymous condition copies no machine, so McId keeps its empty default.
        /// </summary>
        public static CuttingCondition2Columns ToAnonymousCol(this AnonymousCuttingCondition x) => new CuttingCondition2Columns { ProcessBeginDate = x.ProcessBeginDate, ToolName = x.ToolName };

        public static McIndicatorDataColumns ToColumns(this McIndicatorData x) => new McIndicatorDataColumns { McId = x.McId, Date = x.Date, IndicatorName = x.IndicatorName };

        public static MeasStartEndColumns ToColumns(this MeasStartEnd x) => new MeasStartEndColumns { McId = x.McId, StartDate = x.StartDate };

        /// <summary>
        /// ProcessEnd and ProcessStart rows copy the same three fields: McId, StartDate and
        /// WorkPartsNo.
        /// </summary>
        public static ProcessEndColumns ToColumns(this ProcessEnd x) => new ProcessEndColumns
        {
            McId = x.McId,
            StartDate = x.StartDate,
            WorkPartsNo = x.WorkPartsNo,
        };

        public static ProcessPauseColumns ToColumns(this ProcessPause x) => new ProcessPauseColumns { McId = x.McId, StartDate = x.StartDate, PauseFactor = x.PauseFactor };

        public static ProcessStartColumns ToColumns(this ProcessStart x) => new ProcessStartColumns
        {
            McId = x.McId,
            StartDate = x.StartDate,
            WorkPartsNo = x.WorkPartsNo,
        };

        public static ProcessStopColumns ToColumns(this ProcessStop x) => new ProcessStopColumns { McId = x.McId, StartDate = x.StartDate };

        public static ProductionVolumeColumns ToColumns(this ProductionVolume x) => new ProductionVolumeColumns { McId = x.McId, Date = x.Date, WorkPartsName = x.WorkPartsName };

        /// <summary>
        /// Takes the ToolingList of GalleVio.SqlServerModel, named in full since that namespace is
        /// not imported here.
        /// </summary>
        public static ToolingColumns ToColumns(this GalleVio.SqlServerModel.ToolingList x) => new ToolingColumns { McId = x.McId, ToolName = x.ToolName };

        /// <summary>
        /// Copies only McId and StartDate.
        /// </summary>
        public static WeldingConditionColumns ToColumns(this WeldingCondition x) => new WeldingConditionColumns { McId = x.McId, StartDate = x.StartDate };
    }
}
