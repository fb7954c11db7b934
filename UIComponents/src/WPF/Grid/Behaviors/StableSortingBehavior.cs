/*
 * Replaces a GridControl's column comparison so that equal values in a grouped column keep their
 * source-list order. Values are compared directly when either one is IComparable; otherwise the
 * cells' display text is compared. A tie is broken by list source index only when the sorted
 * column is grouped and no non-grouped column is also sorted. In every other case a tie stays 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Grid;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Grid.Behaviors
{
    public class StableSortingBehavior : Behavior<GridControl>
    {
        protected override void OnAttached()
        {
            AssociatedObject.CustomColumnSort += OnCustomColumnSort;
        }

        protected override void OnDetaching()
        {
            AssociatedObject.CustomColumnSort -= OnCustomColumnSort;
        }

        private void OnCustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            object valueOne = e.Value1;
            object valueTwo = e.Value2;
            int sourceIndexOne = e.ListSourceRowIndex1;
            int sourceIndexTwo = e.ListSourceRowIndex2;

            GridControl source = e.Source;

            if (valueOne is IComparable || valueTwo is IComparable)
            {
                int comparisionResult = Comparer.Default.Compare(valueOne, valueTwo);
                if (comparisionResult == 0 && e.Column.GroupIndex >= 0 &&
                    !ContainsAdditionalSortedGridColumn(source.SortInfo))
                {
                    // Example: equal values at source indices 3 and 7 give Compare(3, 7) < 0 when
                    // ascending and Compare(7, 3) > 0 when descending, so the index order is
                    // swapped with the sort direction.
                    comparisionResult = e.SortOrder == ColumnSortOrder.Ascending
                        ? Comparer<int>.Default.Compare(sourceIndexOne, sourceIndexTwo)
                        : Comparer<int>.Default.Compare(sourceIndexTwo, sourceIndexOne);
                }

                e.Result = comparisionResult;
            }
            else
            {
                string fieldName = e.Column.FieldName;

                // The display text lookup needs row handles, so each list source index is mapped
                // to its handle first.
                int handle = source.GetRowHandleByListIndex(sourceIndexOne);
                int handle2 = source.GetRowHandleByListIndex(sourceIndexTwo);


                object displayValue = source.GetCellDisplayText(handle, fieldName);
                object displayValue2 = source.GetCellDisplayText(handle2, fieldName);

                int comparisionResult = Comparer.Default.Compare(displayValue, displayValue2);
                if (comparisionResult == 0 && e.Column.GroupIndex >= 0 &&
                    !ContainsAdditionalSortedGridColumn(source.SortInfo))
                {
                    comparisionResult = e.SortOrder == ColumnSortOrder.Ascending
                        ? Comparer<int>.Default.Compare(sourceIndexOne, sourceIndexTwo)
                        : Comparer<int>.Default.Compare(sourceIndexTwo, sourceIndexOne);
                }

                e.Result = comparisionResult;
            }

            // Handled tells the grid to use e.Result instead of its own comparison.
            e.Handled = true;
        }

        /// <summary>
        /// Returns true only when both grouped and non-grouped sort entries exist. Example:
        /// [grouped A, sorted B] has 1 non-grouped entry out of 2, so it returns true and the tie
        /// stays 0. All-grouped entries give 0 non-grouped, so it returns false.
        /// </summary>
        private static bool ContainsAdditionalSortedGridColumn(GridSortInfoCollection sortInfo)
        {
            List<GridSortInfo> notGroupedSortedColumns =
                sortInfo.Where(info => !info.IsGrouped).ToList();
            return notGroupedSortedColumns.Count != 0 && (notGroupedSortedColumns.Count != sortInfo.Count);
        }
    }
}
