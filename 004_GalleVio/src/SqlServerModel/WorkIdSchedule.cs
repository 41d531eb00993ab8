using System;
using System.Collections.Generic;
using Ralvero.Common.Data;

namespace GalleVio.SqlServerModel
{
    /// <summary> A machine's work id schedule: the work ids of each step in order, and when it was last changed. </summary>
    public class WorkIdSchedule : ConfigBase
    {
        public List<WorkIdScheduleItem> Items { get; set; } = new List<WorkIdScheduleItem>();
        public DateTime UpdatedDate { get; set; }

        public WorkIdScheduleItem this[int index] => Items[index];

        IniFlow<WorkIdSchedule> Flow
        {
            get
            {
                var flow = new IniFlow<WorkIdSchedule>(this);
                flow.Add(x => x.UpdatedDate, DateTime.MinValue);
                flow.AddChildConfigList(Items, nameof(Items));
                return flow;
            }
        }

        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);
        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);
    }
}
