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
    }
}
