using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    /// <summary>The login's location and what it is contracted for.</summary>
    [Table]
    public class UserLocation
    {
        /// <summary>The location holds an account of the ToolsUnited tool catalogue.</summary>
        [Column] public bool ToolUnitedAccountEnabled { get; set; }

        public bool EnableToolUnitedAccount() => ToolUnitedAccountEnabled;
    }
}
