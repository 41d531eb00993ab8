/*
 * Keys a machine's manual-time entry by machine, part number, process name and main program name.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    /// <summary>The manual (operator's) times of a machine's work.</summary>
    [Table]
    public class OperationManualInfo : AutomaticProductionLoads.IProcessInfo
    {
        [Column] public string McId { get; set; }
        /// <summary>
        /// The three text keys start empty rather than null.
        /// </summary>
        [Column] public string PartsNum { get; set; } = "";
        [Column] public string ProcessName { get; set; } = "";
        [Column] public string MainProgramName { get; set; } = "";
    }
}
