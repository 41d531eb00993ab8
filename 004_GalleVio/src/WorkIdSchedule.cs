using Ralvero.Common.Data;
using System;
using System.Collections.Generic;

namespace GalleVio
{
    /// <summary>
    /// The work ids planned for a machine, one item a slot, and when the plan was last saved.
    /// </summary>
    public class WorkIdSchedule : ConfigBase
    {
        public DateTime UpdatedDate { get; set; }

        public List<WorkIdScheduleItem> Items { get; set; } = new List<WorkIdScheduleItem>();

        public WorkIdScheduleItem this[int index] => Items[index];

        private IniFlow<WorkIdSchedule> Flow
        {
            get
            {
                var flow = new IniFlow<WorkIdSchedule>(this);
                flow.Add(x => x.UpdatedDate);
                flow.AddChildConfigList(Items, nameof(Items));
                return flow;
            }
        }

        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);

        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);
    }
}
