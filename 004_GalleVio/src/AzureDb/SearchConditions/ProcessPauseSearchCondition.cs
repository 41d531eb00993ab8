using System;
using System.Collections.Generic;
using GalleVio.AzureDb.SearchConditions.Plugin;

namespace GalleVio.AzureDb.SearchConditions
{
    public class ProcessPauseSearchCondition : SearchConditionBase
    {
        public bool PauseFactorFilterEnabled { get; set; }
        public List<string> SelectedPauseFactorList { get; set; }
        public SearchConditionInfo<List<int>> ToolNo { get; set; } = new SearchConditionInfo<List<int>> { Info = new List<int>() };
        public SearchConditionInfo<List<string>> WorkId { get; set; } = new SearchConditionInfo<List<string>> { Info = new List<string>() };
        public SearchConditionInfo<List<string>> WorkPartsNo { get; set; } = new SearchConditionInfo<List<string>> { Info = new List<string>() };
        public SearchConditionInfo<List<string>> WorkPartsName { get; set; } = new SearchConditionInfo<List<string>> { Info = new List<string>() };
        public SearchConditionInfo<List<string>> ProcessName { get; set; } = new SearchConditionInfo<List<string>> { Info = new List<string>() };
        public SearchConditionInfo<List<string>> MainProgram { get; set; } = new SearchConditionInfo<List<string>> { Info = new List<string>() };
        public SearchConditionInfo<List<string>> StopMCode { get; set; } = new SearchConditionInfo<List<string>> { Info = new List<string>() };
    }
}
