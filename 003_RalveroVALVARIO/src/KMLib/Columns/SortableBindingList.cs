/*
 * Extends BindingList with sorting so a bound grid can sort by a column property. ApplySortCore
 * records the property and direction, then sorts the underlying List with either the built-in
 * comparer or one produced by SortFunc. It optionally reverses the list for a descending sort and
 * then raises a Reset ListChanged event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Ralvero.VALVARIO.KMLib.Columns
{
    public class DgvDbValueTypeAttribute : Attribute { }

    public class SortableBindingList<T> : BindingList<T> where T : class
    {
        private bool isSorted;
        private ListSortDirection sortDirection;
        private PropertyDescriptor sortProperty;

        public Func<PropertyDescriptor, ListSortDirection, Func<T, T, int>> SortFunc { get; set; }

        public bool NeedsReverseIfDescendingSort { get; set; } = false;

        public SortableBindingList() { }

        public SortableBindingList(IList<T> list) : base(list) { }

        protected override bool SupportsSortingCore => true;
        protected override bool IsSortedCore => isSorted;
        protected override ListSortDirection SortDirectionCore => sortDirection;
        protected override PropertyDescriptor SortPropertyCore => sortProperty;
        protected override void RemoveSortCore()
        {
            this.sortDirection = ListSortDirection.Ascending;
            this.sortProperty = null;
            this.isSorted = false;
        }
        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            this.sortProperty = prop;
            this.sortDirection = direction;

            var itemsList = this.Items as List<T>;
            // When Items is not a List<T>, the property and direction are kept but nothing is
            // sorted, IsSortedCore stays as it was and no event is raised.
            if (itemsList == null)
            {
                return;
            }

            if (SortFunc == null)
            {
                itemsList.Sort(Compare);
            }
            else
            {
                var sortFunc = SortFunc(sortProperty, sortDirection);
                itemsList.Sort((x, y) => sortFunc(x, y));
            }

            // Runs after whichever comparer sorted the list, so it applies on top of any direction
            // handling that comparer already did.
            if (sortDirection == ListSortDirection.Descending && NeedsReverseIfDescendingSort)
            {
                itemsList.Reverse();
            }

            isSorted = true;
            // A Reset with index -1 tells bound controls to reload every row.
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        private int Compare(T lhs, T rhs)
        {
            var result = OnComparison(lhs, rhs);
            return this.sortDirection == ListSortDirection.Descending ? -result : result;
        }
        private int OnComparison(T lhs, T rhs)
        {
            // Null items and null values sort first in ascending order, so comparing null with 5
            // gives -1. Non-null values use IComparable when available, then Equals, then a
            // comparison of their ToString texts.
            var lhsValue = lhs == null ? null : this.sortProperty.GetValue(lhs);
            var rhsValue = rhs == null ? null : this.sortProperty.GetValue(rhs);
            if (lhsValue == null)
            {
                return rhsValue == null ? 0 : -1;
            }
            if (rhsValue == null)
            {
                return 1;
            }
            if (lhsValue is IComparable)
            {
                return ((IComparable)lhsValue).CompareTo(rhsValue);
            }
            if (lhsValue.Equals(rhsValue))
            {
                return 0;
            }
            return lhsValue.ToString().CompareTo(rhsValue.ToString());
        }
    }

}
