/*
 * Maps one step of a machine's process model, either a machining span or a pause. It serves that
 * step to the automatic production loads through IProcessInfo, which reads the main program name
 * and the target time in minutes.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class McProcessModelInfo : AutomaticProductionLoads.IProcessInfo
    {
        [Column] public string ToolNo { get; set; }
        [Column] public bool IsPauseData { get; set; }
        [Column] public int MainRowNo { get; set; }
        [Column] public int MainRowNoMax { get; set; }
        [Column] public string ProcessGuid { get; set; }
        [Column] public string McId { get; set; }
        [Column] public string PartsNum { get; set; }
        [Column] public string ProcessName { get; set; }
        [Column] public string MainPrgNo { get; set; }
        [Column] public DateTime ProcessStartDate { get; set; }
        [Column] public int ExecOrder { get; set; }
        [Column] public string PauseFactor { get; set; }
        [Column] public int BlockNo { get; set; }
        [Column] public string PrgNo { get; set; }
        [Column] public string Id { get; set; }
        [Column] public bool Edited { get; set; }
        /// <summary>
        /// Has no Column attribute, so the G code lines are not mapped to the table.
        /// </summary>
        public List<string> GCodeList { get; set; } = new List<string>();
        /// <summary>Minutes the step (a machining span or a pause) is expected to take.</summary>
        [Column] public double TargetTime { get; set; }

        /// <summary>
        /// Answers IProcessInfo's main program name with the program number column.
        /// </summary>
        public string MainProgramName => MainPrgNo;

        /// <summary>
        /// Returns the stored TargetTime unchanged, in minutes.
        /// </summary>
        public double GetTargetTime() => TargetTime;

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone and the original share one GCodeList.
        /// Adding a line through either one shows in both.
        /// </summary>
        public McProcessModelInfo Clone() => (McProcessModelInfo)MemberwiseClone();
    }
}
