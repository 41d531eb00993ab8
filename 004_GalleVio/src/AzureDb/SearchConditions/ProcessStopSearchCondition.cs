using System;
using System.Collections.Generic;

namespace GalleVio.AzureDb.SearchConditions
{
    public class ProcessStopSearchCondition : SearchConditionBase
    {
        public string Valid { get; set; }
    }
}
