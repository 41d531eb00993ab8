using System;
using System.Collections.Generic;

namespace GalleVio.AzureDb.SearchConditions
{
    public class ProcessPauseSearchCondition : SearchConditionBase
    {
        public bool PauseFactorFilterEnabled { get; set; }
        public List<string> SelectedPauseFactorList { get; set; }
    }
}
