using System;
using System.Collections.Generic;
using System.Linq;

namespace GalleVio.AzureDb.SearchConditions
{
    /// <summary>Members every history search condition shares: date range, sort and machine filter.</summary>
    public abstract class SearchConditionBase : IMcIdSelectableCondition, IDateRangeCondition
    {
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public string SortColumn { get; set; }
        public bool Acending { get; set; }
        public bool McIdFilterEnabled { get; set; }
        public List<string> SelectedMcIdList { get; set; }

        /// <summary>Takes every readable and writable property that <paramref name="src"/> shares with this condition.</summary>
        public void CopyFrom(SearchConditionBase src)
        {
            foreach (var p in GetType().GetProperties().Where(x => x.CanRead && x.CanWrite && x.GetIndexParameters().Length == 0))
            {
                var sp = src.GetType().GetProperty(p.Name);
                if (sp != null && sp.CanRead && p.PropertyType.IsAssignableFrom(sp.PropertyType))
                    p.SetValue(this, sp.GetValue(src));
            }
        }

        /// <summary>Back to the values of a new condition of the same type.</summary>
        public void Clear() => CopyFrom((SearchConditionBase)Activator.CreateInstance(GetType()));
    }
}
