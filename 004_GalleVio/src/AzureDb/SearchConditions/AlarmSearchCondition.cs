/*
 * Alarm search filters by number, content and abnormality flag, each switched on by its own flag.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.AzureDb.SearchConditions
{
    public class AlarmSearchCondition : SearchConditionBase
    {
        public bool AlarmNoFilterEnabled { get; set; }
        public List<string> SelectedAlarmNoList { get; set; } = new List<string>();
        public bool AlarmContentFilterEnabled { get; set; }
        public List<string> SelectedAlarmContentList { get; set; } = new List<string>();
        public bool AbnormalityFilterEnabled { get; set; }
        public List<bool> SelectedAbnormalityList { get; set; } = new List<bool>();
        /// <summary>The date range runs forward.</summary>
        public bool Valid => FromDate <= ToDate;
    }
}
