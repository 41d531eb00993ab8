using System;
using System.Collections.Generic;

namespace GalleVio.AzureDb.SearchConditions
{
    public class AlarmSearchCondition : SearchConditionBase
    {
        public bool AlarmNoFilterEnabled { get; set; }
        public List<string> SelectedAlarmNoList { get; set; }
        public bool AlarmContentFilterEnabled { get; set; }
        public List<string> SelectedAlarmContentList { get; set; }
        public bool AbnormalityFilterEnabled { get; set; }
        public List<bool> SelectedAbnormalityList { get; set; }
        /// <summary>The date range runs forward.</summary>
        public bool Valid => FromDate <= ToDate;
    }
}
