using GalleVio.AzureDb;
using Ralvero.VALVARIO.KMV.DataSources;

namespace Ralvero.VALVARIO.KMV.Columns
{
    /// <summary>
    /// Turns the records of the history searches into grid rows.
    /// </summary>
    public static class CommonColumns
    {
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
