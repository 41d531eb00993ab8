namespace GalleVio.AzureDb.SearchConditions
{
    public static class IMcIdSelectableConditionMixIn
    {
        /// <summary>The machine filter is on and narrows the search to exactly one machine.</summary>
        public static bool IsSingleMc(IMcIdSelectableCondition cond) => cond.McIdFilterEnabled && cond.SelectedMcIdList?.Count == 1;
    }
}
