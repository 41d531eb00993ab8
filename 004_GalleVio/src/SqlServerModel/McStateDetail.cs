/*
 * A machine's live state as one table row: its stop and tool-change counts, the tool and program
 * position in use, the part and process being made, pause details, and three operation readings.
 * GCodeList carries no Column attribute, so the LINQ to SQL mapping leaves it out; it exists only
 * in memory and starts as an empty list.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class McStateDetail
    {
        [Column] public string McId { get; set; }
        [Column] public int M0StopCount { get; set; }
        [Column] public int ToolChangeCount { get; set; }
        [Column] public string ToolNo { get; set; }
        [Column] public int MainProgramBlockNo { get; set; }
        public List<string> GCodeList { get; set; } = new List<string>();
        [Column] public int ElapsedMinutesFromToolChange { get; set; }
        [Column] public string PartsNum { get; set; }
        [Column] public string ProcessName { get; set; }
        [Column] public string MainProgramNo { get; set; }
        [Column] public DateTime StartDate { get; set; }
        [Column] public bool PrevIsProcess { get; set; }
        [Column] public bool PrevIsTypeProcessEnd { get; set; }
        [Column] public bool PauseIsM0 { get; set; }
        [Column] public int CurrentBlock { get; set; }
        [Column] public string ProgramNo { get; set; }
        [Column] public string PauseComment { get; set; }
        /// <summary>What the machine reports it is doing, what its G codes show, and what the forecast expects next.</summary>
        [Column] public Ralvero.VALVARIO.KMLib.OperationType CurrentOperation { get; set; }
        [Column] public Ralvero.VALVARIO.KMLib.OperationType DetectedOperation { get; set; }
        [Column] public Ralvero.VALVARIO.KMLib.OperationType ForecastOperation { get; set; }

        /// <summary>
        /// Each of these three methods returns its matching property unchanged, so OperationType()
        /// and CurrentOperation always agree.
        /// </summary>
        public Ralvero.VALVARIO.KMLib.OperationType OperationType() => CurrentOperation;
        public Ralvero.VALVARIO.KMLib.OperationType DetOperationType() => DetectedOperation;
        public Ralvero.VALVARIO.KMLib.OperationType GetForecastOperationType() => ForecastOperation;
    }
}
