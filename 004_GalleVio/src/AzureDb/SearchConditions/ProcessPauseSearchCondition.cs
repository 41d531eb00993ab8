/*
 * Filters of a process-pause search. The pause factor is a flag with its list, as in the other
 * conditions; the rest are SearchFilter objects.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.AzureDb.SearchConditions
{
    public class ProcessPauseSearchCondition : SearchConditionBase
    {
        public bool PauseFactorFilterEnabled { get; set; }
        public List<string> SelectedPauseFactorList { get; set; } = new List<string>();
        /// <summary>
        /// Get-only: each SearchFilter is created once, so callers change its Enabled and Info in
        /// place rather than replace it.
        /// </summary>
        public SearchFilter<int> ToolNo { get; } = new SearchFilter<int>();
        public SearchFilter<string> WorkId { get; } = new SearchFilter<string>();
        public SearchFilter<string> WorkPartsNo { get; } = new SearchFilter<string>();
        public SearchFilter<string> WorkPartsName { get; } = new SearchFilter<string>();
        public SearchFilter<string> ProcessName { get; } = new SearchFilter<string>();
        public SearchFilter<string> MainProgram { get; } = new SearchFilter<string>();
        public SearchFilter<string> StopMCode { get; } = new SearchFilter<string>();
    }
}
