// Stands in for DevExpress (Xpf.Grid): written from the callers in this project, not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Data;

namespace DevExpress.Xpf.Grid
{
    /// <summary>
    /// Base of the WPF data controls: rows come from ItemsSource, in the order SortInfo gives them
    /// (CustomColumnSort may decide each comparison). A row handle is the row's index in the
    /// source; a visible index is its place in the sorted order.
    /// </summary>
    public abstract class DataControlBase : Control, INotifyPropertyChanged
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(nameof(ItemsSource), typeof(object), typeof(DataControlBase),
            new PropertyMetadata(null, (d, e) => ((DataControlBase)d).OnItemsSourceChanged(e.OldValue, e.NewValue)));

        private List<int> visibleOrder = new List<int>();
        private DataViewBase view;

        protected DataControlBase()
        {
            SortInfo.CollectionChanged += (s, e) => RefreshRows();
        }

        public event ItemsSourceChangedEventHandler ItemsSourceChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        public event CustomColumnSortEventHandler CustomColumnSort;

        public object ItemsSource
        {
            get => GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataViewBase View
        {
            get => view;
            set
            {
                view = value;
                if (view != null)
                {
                    view.DataControl = this;
                }
            }
        }

        public GridColumnCollection Columns { get; } = new GridColumnCollection();

        public GridColumn CurrentColumn { get; set; }

        public GridSortInfoCollection SortInfo { get; } = new GridSortInfoCollection();

        public ObservableCollection<object> SelectedItems { get; } = new ObservableCollection<object>();

        public int VisibleRowCount => visibleOrder.Count;

        public int GetRowHandleByVisibleIndex(int visibleIndex) => visibleIndex >= 0 && visibleIndex < visibleOrder.Count ? visibleOrder[visibleIndex] : int.MinValue;

        public int GetRowHandleByListIndex(int listIndex) => listIndex;

        public object GetRow(int rowHandle) => rowHandle >= 0 && rowHandle < Rows.Count ? Rows[rowHandle] : null;

        public object GetCellValue(int rowHandle, string fieldName)
        {
            var row = GetRow(rowHandle);
            return row == null ? null : TypeDescriptor.GetProperties(row)[fieldName]?.GetValue(row);
        }

        /// <summary>
        /// The text here is only Convert.ToString of the raw value; column display formats and
        /// editors are ignored in this stub, unlike DevExpress, which returns the cell's text as
        /// the grid displays it.
        /// </summary>
        public string GetCellDisplayText(int rowHandle, string fieldName) => Convert.ToString(GetCellValue(rowHandle, fieldName));

        public string GetCellDisplayText(int rowHandle, GridColumn column) => GetCellDisplayText(rowHandle, column.FieldName);

        public void SelectItem(int rowHandle)
        {
            var row = GetRow(rowHandle);
            if (row != null && !SelectedItems.Contains(row))
            {
                SelectedItems.Add(row);
            }
        }

        internal IList Rows => ItemsSource as IList ?? (ItemsSource as IEnumerable)?.Cast<object>().ToList() ?? (IList)Array.Empty<object>();

        /// <summary>Sorts the rows again by SortInfo.</summary>
        public void RefreshRows()
        {
            var rows = Rows;
            var order = Enumerable.Range(0, rows.Count).ToList();
            if (SortInfo.Count > 0)
            {
                order.Sort(CompareRows);
            }
            visibleOrder = order;
            OnPropertyChanged(nameof(VisibleRowCount));
        }

        protected void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        private int CompareRows(int first, int second)
        {
            foreach (var sort in SortInfo)
            {
                var column = Columns.FirstOrDefault(c => c.FieldName == sort.FieldName) ?? new GridColumn { FieldName = sort.FieldName };
                var args = new CustomColumnSortEventArgs(this as GridControl, column, sort.SortOrder, first, second,
                    GetCellValue(first, sort.FieldName), GetCellValue(second, sort.FieldName));
                CustomColumnSort?.Invoke(this, args);
                int result = args.Handled ? args.Result : Comparer.Default.Compare(args.Value1, args.Value2);
                if (!args.Handled && sort.SortOrder == ColumnSortOrder.Descending)
                {
                    result = -result;
                }
                if (result != 0)
                {
                    return result;
                }
            }
            return first.CompareTo(second);
        }

        private void OnItemsSourceChanged(object oldValue, object newValue)
        {
            if (oldValue is INotifyCollectionChanged oldCollection)
            {
                oldCollection.CollectionChanged -= OnSourceCollectionChanged;
            }
            if (newValue is INotifyCollectionChanged newCollection)
            {
                newCollection.CollectionChanged += OnSourceCollectionChanged;
            }
            SelectedItems.Clear();
            RefreshRows();
            ItemsSourceChanged?.Invoke(this, new ItemsSourceChangedEventArgs(oldValue, newValue));
        }

        private void OnSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => RefreshRows();
    }
}
