/*
 * Filters of a process-end search, added to the shared date range, sort and machine filter; each
 * filter is an enabled flag paired with the list of values chosen for it.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.AzureDb.SearchConditions
{
    public class ProcessEndSearchCondition : SearchConditionBase, IWorkPartsNoCondition, IProcessNameCondition
    {
        public bool WorkPartsNoFilterEnabled { get; set; }
        public bool ToolNoFilterEnabled { get; set; }
        /// <summary>
        /// Tool numbers are kept as integers; every other list here holds strings.
        /// </summary>
        public List<int> SelectedToolNoList { get; set; } = new List<int>();
        public bool WorkIdFilterEnabled { get; set; }
        public List<string> SelectedWorkIdList { get; set; } = new List<string>();
        public bool WorkPartsNameFilterEnabled { get; set; }
        public List<string> SelectedWorkPartsNameList { get; set; } = new List<string>();
        public bool MainProgramFilterEnabled { get; set; }
        public List<string> SelectedMainProgramList { get; set; } = new List<string>();
        public bool ToolIdFilterEnabled { get; set; }
        public List<string> SelectedToolIdList { get; set; } = new List<string>();
        /// <summary>
        /// Belongs to WorkPartsNoFilterEnabled, which is declared apart from it above.
        /// </summary>
        public List<string> SelectedWorkPartsNoList { get; set; } = new List<string>();
        public bool ProcessNameFilterEnabled { get; set; }
        public List<string> SelectedProcessNameList { get; set; } = new List<string>();
    }
}
