using System;
using System.Collections.Generic;

namespace GalleVio.AzureDb.SearchConditions
{
    public class AiAlarmSearchCondition : SearchConditionBase
    {
        public bool LearningResultNameFilterEnabled { get; set; }
        public List<string> SelectedLearningResultNameList { get; set; }
    }
}
