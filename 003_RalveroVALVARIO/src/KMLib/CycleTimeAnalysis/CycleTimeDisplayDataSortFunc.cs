/*
 * Builds comparison delegates that order cycle-time display rows by one chosen column. Ties on
 * that column are then broken by a fixed list of columns, checked in turn. GetSortFunc wraps the
 * chosen column and the tie-break columns in one delegate. For each column it asks GetMonoSort for
 * a per-column comparer, all sharing one direction flag. Empty and null text gets special
 * placement, and numeric text is compared as numbers.
 */
using System;
using System.ComponentModel;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib.CycleTimeAnalysis {
    public static class CycleTimeDisplayDataSortFunc {
        /// <summary>
        /// Tie-break columns, tried in this order after the chosen column compares equal.
        /// "PartsName" has no case of its own in GetMonoSort, so it goes through the reflection
        /// fallback.
        /// </summary>
        private static readonly string[] _sortOrderItems = {
            "Country",
            "Company",
            "Factory",
            "Building",
            "LineName",
            "MachineryName",
            "PathNo",
            "MainPrgName",
            "PartsNum",
            "PartsName",
            "ProcessName",
            "WorkMaterial",
        };

        public static Func<CycleTimeDisplayData, CycleTimeDisplayData, int> GetDefaultSortFunc() {
            return GetSortFunc("Country", ListSortDirection.Ascending);
        }

        public static Func<CycleTimeDisplayData, CycleTimeDisplayData, int> GetSortFunc(string propertyName
            , ListSortDirection sortDirection) {
            // The direction and the per-column comparers are built inside the lambda, so a fresh
            // comparer is created on every comparison the caller makes.
            return (x, y) => {
                var isAscending = sortDirection == ListSortDirection.Ascending;
                var baseRet = GetMonoSort(propertyName, isAscending).Invoke(x, y);
                if (baseRet != 0) {
                    return baseRet;
                }

                // The chosen column is compared again here when it is also in this list; that is
                // harmless because it already returned 0.
                foreach (var item in _sortOrderItems) {
                    var sortRet = GetMonoSort(item, isAscending).Invoke(x, y);
                    if (sortRet != 0) {
                        return sortRet;
                    }
                }

                return 0;
            };
        }

        private static Func<CycleTimeDisplayData, CycleTimeDisplayData, int> GetMonoSort(string propertyName
            , bool isAscending) {
            // PathNo is compared with its own CompareTo, so the empty-value and direction handling
            // below does not apply to it.
            return propertyName switch {
                nameof(CycleTimeDisplayData.Country) => (x, y) => SortWithEmptyAndText(x.Country, y.Country)
                , nameof(CycleTimeDisplayData.Company) => (x, y) => SortWithEmptyAndText(x.Company, y.Company)
                , nameof(CycleTimeDisplayData.Factory) => (x, y) => SortWithEmptyAndText(x.Factory, y.Factory)
                , nameof(CycleTimeDisplayData.Building) => (x, y) => SortWithEmptyAndText(x.Building, y.Building)
                , nameof(CycleTimeDisplayData.LineName) => (x, y) => SortWithEmptyAndText(x.LineName, y.LineName)
                , nameof(CycleTimeDisplayData.MachineryName) => (x, y) => SortWithEmptyAndText(x.MachineryName,
                    y.MachineryName)
                , nameof(CycleTimeDisplayData.PathNo) => (x, y) => x.PathNo.CompareTo(y.PathNo)
                , nameof(CycleTimeDisplayData.MainPrgName) => (x, y) => SortWithEmptyAndText(x.MainPrgName,
                    y.MainPrgName)
                , nameof(CycleTimeDisplayData.PartsNum) => (x, y) => SortWithEmptyAndText(x.PartsNum, y.PartsNum)
                , nameof(CycleTimeDisplayData.ProcessName) => (x, y) => SortWithEmptyAndText(x.ProcessName,
                    y.ProcessName)
                , nameof(CycleTimeDisplayData.WorkMaterial) => (x, y) => SortWithEmptyAndText(x.WorkMaterial,
                    y.WorkMaterial)
                , _ => (x, y) => {
                    // A name that matches no public property makes GetProperty return null, and
                    // the null-forgiving call then throws. A null property value becomes a null
                    // string and is treated as empty.
                    var xVal = typeof(CycleTimeDisplayData).GetProperty(propertyName)!.GetValue(x)?.ToString();
                    var yVal = typeof(CycleTimeDisplayData).GetProperty(propertyName)!.GetValue(y)?.ToString();
                    return SortWithEmptyAndText(xVal, yVal);
                }
            };

            // The direction flag changes only where empty values land. For two non-empty values
            // the sign is the same in either direction.
            int SortWithEmptyAndText(string x, string y) {
                if (y.IsNullOrEmpty() && x.IsNullOrEmpty()) {
                    return 0;
                }

                // Ascending with x = "A" and y = "" returns -1, so the non-empty x sorts first;
                // descending returns 1.
                if (y.IsNullOrEmpty() && x.IsNullOrEmpty().Not()) {
                    if (isAscending == false) {
                        // y だけ空白かつ、xが降順の場合
                        return 1;
                    }

                    return -1;
                }

                if (x.IsNullOrEmpty() && y.IsNullOrEmpty().Not()) {
                    if (isAscending == false) {
                        // x だけ空白かつ、yが降順の場合
                        return -1;
                    }

                    return 1;
                }

                // Both sides must parse for a numeric comparison. "9" vs "10" gives -1 as numbers,
                // whereas string comparison would put "10" first.
                if (double.TryParse(x, out var xVal)
                    && double.TryParse(y, out var yVal)) {
                    return xVal.CompareTo(yVal);
                }

                // Mixed text, such as "10" vs "abc", falls back to string comparison.
                return x.CompareTo(y);
            }
        }
    }
}
