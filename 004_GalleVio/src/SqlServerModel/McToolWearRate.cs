using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class McToolWearRate
    {
        [Column] public string ToolNo { get; set; }
        [Column] public string ProcessName { get; set; }
        [Column] public string PartsNum { get; set; }
        [Column] public string McId { get; set; }

        /// <summary>Without a parts number and a process name the rate belongs to a main program.</summary>
        public bool UseMainProgram() => string.IsNullOrEmpty(PartsNum) || string.IsNullOrEmpty(ProcessName);
    }
}
