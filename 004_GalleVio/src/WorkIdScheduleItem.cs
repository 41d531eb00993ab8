using System.Collections.Generic;

namespace GalleVio
{
    /// <summary>One slot of a work id schedule.</summary>
    public class WorkIdScheduleItem : PropertiesConfigBase
    {
        public List<string> WorkIds { get; set; } = new List<string>();
    }
}
