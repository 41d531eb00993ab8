using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    /// <summary> Where the login user is, as the server keeps it (kind UserLocation, id = login id). </summary>
    [Table]
    public class UserLocation
    {
        /// <summary> The tool search service ToolUnited is open to the user's account there. </summary>
        [Column] public bool ToolUnitedAccount { get; set; }

        public bool EnableToolUnitedAccount() => ToolUnitedAccount;
    }
}
