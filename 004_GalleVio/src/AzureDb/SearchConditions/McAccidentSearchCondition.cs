/*
 * Adds a single minimum end date for completed accidents to the base search.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.AzureDb.SearchConditions
{
    public class McAccidentSearchCondition : SearchConditionBase
    {
        public DateTime CompletedMinEndDate { get; set; }
    }
}
