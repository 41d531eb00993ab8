using System;
using System.Collections.Generic;

namespace GalleVio.AzureDb.SearchConditions
{
    public class CycleTimeAnalysisSearchCondition : SearchConditionBase, IWorkPartsNoCondition, IProcessNameCondition
    {
        public bool MainProgramFilterEnabled { get; set; }
        public List<string> SelectedMainProgramList { get; set; }
        public bool WorkPartsNoFilterEnabled { get; set; }
        public List<string> SelectedWorkPartsNoList { get; set; }
        public bool WorkPartsNameFilterEnabled { get; set; }
        public List<string> SelectedWorkPartsNameList { get; set; }
        public bool ProcessNameFilterEnabled { get; set; }
        public List<string> SelectedProcessNameList { get; set; }
        public bool MaterialFilterEnabled { get; set; }
        public List<string> SelectedMaterialList { get; set; }
    }
}
