using System;
using System.Collections.Generic;

namespace GalleVio.AzureDb.SearchConditions
{
    public class ProcessStartSearchCondition : SearchConditionBase
    {

    }
}
