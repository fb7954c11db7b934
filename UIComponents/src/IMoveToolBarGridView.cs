using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.UIComponents
{
    /// <summary>
    /// Grid of ordered rows with Add, Delete, Move up and Move down buttons, driven by a
    /// <see cref="MoveToolBarGridPresenter{TRow,TView}"/>.
    /// </summary>
    public interface IMoveToolBarGridView<TRow>
    {
        /// <summary>
        /// The row with the focus, or the default when the grid is empty.
        /// </summary>
        TRow FocusedRow { get; }

        void SetRows(IList<TRow> rows);

        void SetFocusedRow(TRow row);

        void SetButtonsEnabled(bool canMoveUp, bool canMoveDown, bool canDelete);
    }
}
