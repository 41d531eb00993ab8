/*
 * Answer to begin-edit: the target ids, a remote session id, and a lock error flag per id.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class EdgeDeviceMngBeginEditResult
    {
        public List<string> TargetIds { get; set; } = new List<string>();
        public SqlServerModel.RemoteSessionId SessionId { get; set; }
        public Dictionary<string, bool> IdAndIsErrorByLocked { get; set; } = new Dictionary<string, bool>();
    }
}
