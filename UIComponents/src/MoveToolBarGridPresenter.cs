using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.UIComponents
{
    /// <summary>
    /// Keeps an ordered list of rows: the view's buttons add a row after the focused one, delete
    /// it, or move it up and down; every change is saved through Save and shown again.
    /// </summary>
    public abstract class MoveToolBarGridPresenter<TRow, TView>
        where TRow : class
        where TView : IMoveToolBarGridView<TRow>
    {
        protected readonly TView view;
        private readonly List<TRow> rows = new List<TRow>();

        protected MoveToolBarGridPresenter(TView view)
        {
            this.view = view;
        }

        protected IReadOnlyList<TRow> Rows => rows;

        protected TRow FocusedRow => view.FocusedRow;

        public void SetRows(ICollection<TRow> newRows)
        {
            rows.Clear();
            rows.AddRange(newRows);
            Show(rows.FirstOrDefault());
        }

        public void Add()
        {
            AddRows();
            Save();
            // Shown again, since AddRows of a subclass may change the rows after the base added one.
            Show(FocusedRow);
        }

        public void Delete()
        {
            var row = FocusedRow;
            if (row == null || !EnableDelete(row))
            {
                return;
            }

            var index = rows.IndexOf(row);
            rows.RemoveAt(index);
            Save();
            Show(rows.Count == 0 ? null : rows[System.Math.Min(index, rows.Count - 1)]);
        }

        public void MoveUp()
        {
            Move(-1);
        }

        public void MoveDown()
        {
            Move(1);
        }

        /// <summary>
        /// Called by the view when the focus moves to another row.
        /// </summary>
        public virtual void FocusRow()
        {
            var index = FocusedRow == null ? -1 : rows.IndexOf(FocusedRow);
            view.SetButtonsEnabled(index > 0, index >= 0 && index < rows.Count - 1, FocusedRow != null && EnableDelete(FocusedRow));
        }

        /// <summary>
        /// Inserts a new row after the focused one (at the end when none is focused).
        /// </summary>
        protected virtual void AddRows()
        {
            var row = CreteRow();
            var index = FocusedRow == null ? rows.Count : rows.IndexOf(FocusedRow) + 1;
            rows.Insert(index, row);
            Show(row);
        }

        protected virtual bool EnableDelete(TRow row)
        {
            return rows.Contains(row);
        }

        protected abstract TRow CreteRow();

        protected abstract void Save();

        private void Move(int step)
        {
            var row = FocusedRow;
            var index = row == null ? -1 : rows.IndexOf(row);
            var target = index + step;
            if (index < 0 || target < 0 || target >= rows.Count)
            {
                return;
            }

            rows.RemoveAt(index);
            rows.Insert(target, row);
            Save();
            Show(row);
        }

        private void Show(TRow focusedRow)
        {
            view.SetRows(rows.ToList());
            view.SetFocusedRow(focusedRow);
            FocusRow();
        }
    }
}
