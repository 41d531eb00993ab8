using System.Collections.Generic;
using Ralvero.Common.Data;

namespace GalleVio.SqlServerModel
{
    /// <summary> A step of a work id schedule: the work ids it runs. </summary>
    public class WorkIdScheduleItem : ConfigBase
    {
        public List<string> WorkIds { get; set; } = new List<string>();

        IniFlow<WorkIdScheduleItem> Flow
        {
            get
            {
                var flow = new IniFlow<WorkIdScheduleItem>(this);
                flow.Add(x => x.WorkIds, new List<string>());
                return flow;
            }
        }

        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);
        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);
    }
}
