using System;
using System.Collections.Generic;

namespace GalleVio.AzureDb.SearchConditions
{
    public class ProcessEndSearchCondition : SearchConditionBase
    {
        public bool WorkPartsNoFilterEnabled { get; set; }
    }
}
