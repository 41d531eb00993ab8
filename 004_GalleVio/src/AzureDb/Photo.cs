/*
 * Records one camera image as a flat set of settable properties behind IGeneralData: the machine's
 * location and line, the work, program and tool in use, and process and cutting figures. Every
 * string property starts empty rather than null. Numbers start at zero and flags start false, so a
 * fresh Photo holds blank text and zero values until a caller fills it.
 */
using GalleVio.SqlServerModel;
using System;

namespace GalleVio.AzureDb
{
    /// <summary>カメラ画像1枚の記録。</summary>
    public class Photo : IGeneralData
    {
        public string Id { get; set; } = "";
        public string McId { get; set; } = "";
        public string RemoteMcId { get; set; } = "";
        public string Country { get; set; } = "";
        public string Company { get; set; } = "";
        public string Factory { get; set; } = "";
        public string Building { get; set; } = "";
        public string LineName { get; set; } = "";
        public string EquipmentName { get; set; } = "";
        public int SystemNo { get; set; }
        /// <summary>
        /// This is the same KMLib OperationType enum that keys the operation-time dictionaries of
        /// the welder productivity classes.
        /// </summary>
        public Ralvero.VALVARIO.KMLib.OperationType OperationType { get; set; }
        public string WorkId { get; set; } = "";
        public string WorkPartsNo { get; set; } = "";
        public string WorkPartsName { get; set; } = "";
        public string ProcessName { get; set; } = "";
        public string Material { get; set; } = "";
        public string HeatTreatmentSymbol { get; set; } = "";
        public string MainPrgNo { get; set; } = "";
        public string PrgNo { get; set; } = "";
        public int PrgRow { get; set; }
        public int ToolNo { get; set; }
        public string ToolName { get; set; } = "";
        public string ToolType { get; set; } = "";
        public int ToolCategory { get; set; }
        public int ToolSubCategory { get; set; }
        public double ToolDiameter { get; set; }
        public int CutterCount { get; set; }
        public double ToolLength { get; set; }
        /// <summary>Cutting distance of the tool [m].</summary>
        public double ToolCutDist { get; set; }
        public double SumProcessTime { get; set; }
        public int WorkNum { get; set; }
        public double CutForceIntegralValue { get; set; }
        /// <summary>
        /// This is the only nullable member and the only one that starts null. All other members
        /// start empty or zero.
        /// </summary>
        public DateTime? CuttingChipsChangeDate { get; set; }
        public string PauseFactor { get; set; } = "";
        public string DataAttributeStr { get; set; } = "";
        public string AlarmContent { get; set; } = "";
        public string AlarmNo { get; set; } = "";
        public bool IsDriveRecorder { get; set; }
    }
}
