using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    /// <summary>An edit session of the server; default (no id) means no session is open.</summary>
    public struct RemoteSessionId
    {
        [Column] public string Id { get; set; }
        public bool IsDefault => string.IsNullOrEmpty(Id);
    }
}
