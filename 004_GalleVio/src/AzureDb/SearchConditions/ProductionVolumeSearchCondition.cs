/*
 * Filters of a production-volume search: work ID, part name and production plan ID. Each is a flag
 * with its chosen values, beside the shared date, sort and machine members.
 */
using System.Collections.Generic;
namespace GalleVio.AzureDb.SearchConditions
{
    public class ProductionVolumeSearchCondition : SearchConditionBase
    {
        public bool WorkIdFilterEnabled { get; set; }
        public List<string> SelectedWorkIdList { get; set; } = new List<string>();
        public bool WorkPartsNameFilterEnabled { get; set; }
        public List<string> SelectedWorkPartsNameList { get; set; } = new List<string>();
        public bool ProductionPlanIdFilterEnabled { get; set; }
        public List<string> SelectedProductionPlanIdList { get; set; } = new List<string>();
    }
}
