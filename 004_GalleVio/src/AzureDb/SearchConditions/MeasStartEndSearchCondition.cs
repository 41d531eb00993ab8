using System;
using System.Collections.Generic;

namespace GalleVio.AzureDb.SearchConditions
{
    public class MeasStartEndSearchCondition : SearchConditionBase
    {
        public bool PcNameFilterEnabled { get; set; }
        public string SelectedPcNameList { get; set; }
    }
}
