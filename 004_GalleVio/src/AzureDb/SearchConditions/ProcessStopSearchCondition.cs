using System;
using System.Collections.Generic;

namespace GalleVio.AzureDb.SearchConditions
{
    public class ProcessStopSearchCondition : SearchConditionBase
    {
        /// <summary>The date range runs forward.</summary>
        public bool Valid => FromDate <= ToDate;
    }
}
