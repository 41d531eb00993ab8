using System.Collections.Generic;
namespace GalleVio.AzureDb.SearchConditions
{
    public class ProductionVolumeSearchCondition : SearchConditionBase
    {
        public bool WorkIdFilterEnabled { get; set; }
        public List<string> SelectedWorkIdList { get; set; }
        public bool WorkPartsNameFilterEnabled { get; set; }
        public List<string> SelectedWorkPartsNameList { get; set; }
        public bool ProductionPlanIdFilterEnabled { get; set; }
        public List<string> SelectedProductionPlanIdList { get; set; }
    }
}
