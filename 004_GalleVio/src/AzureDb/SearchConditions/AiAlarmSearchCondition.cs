using System;
using System.Collections.Generic;

namespace GalleVio.AzureDb.SearchConditions
{
    public class AiAlarmSearchCondition : SearchConditionBase
    {
        public bool LearningResultNameFilterEnabled { get; set; }
        public List<string> SelectedLearningResultNameList { get; set; }
        public bool ResultEnabled { get; set; }
        public List<Ai.AiAlarmResultType> SelectedResultList { get; set; }
        public bool ToolNoFilterEnabled { get; set; }
        public List<int> SelectedToolNoList { get; set; }
        public bool WorkIdFilterEnabled { get; set; }
        public List<string> SelectedWorkIdList { get; set; }
        public bool WorkPartsNoFilterEnabled { get; set; }
        public List<string> SelectedWorkPartsNoList { get; set; }
        public bool WorkPartsNameFilterEnabled { get; set; }
        public List<string> SelectedWorkPartsNameList { get; set; }
        public bool ProcessNameFilterEnabled { get; set; }
        public List<string> SelectedProcessNameList { get; set; }
        public bool MainProgramFilterEnabled { get; set; }
        public List<string> SelectedMainProgramList { get; set; }
    }
}
