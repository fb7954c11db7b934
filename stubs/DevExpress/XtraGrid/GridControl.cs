// Stands in for DevExpress (XtraGrid): written from the callers in this project, not the vendor's code.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Grid showing the rows of its DataSource, with the columns and options of its MainView. A row
    /// handle is the row's index in the data source.
    /// </summary>
    public class GridControl : DataGridView
    {
        private BaseView mainView;

        public GridControl()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            BackgroundColor = System.Drawing.SystemColors.Window;
        }

        public BaseView MainView
        {
            get => mainView;
            set
            {
                mainView = value;
                if (mainView != null)
                {
                    mainView.GridControl = this;
                }
            }
        }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();

        /// <summary>Shows the data source's current values again.</summary>
        public void RefreshDataSource()
        {
            if (BindingContext != null && DataSource != null)
            {
                (BindingContext[DataSource] as CurrencyManager)?.Refresh();
            }
            Invalidate();
        }
    }
}
