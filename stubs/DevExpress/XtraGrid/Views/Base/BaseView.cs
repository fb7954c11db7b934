// Stands in for DevExpress (XtraGrid): written from the callers in this project, not the vendor's code.
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>Base of the views that present a grid control's rows.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        public GridControl GridControl
        {
            get => gridControl;
            set
            {
                if (gridControl == value)
                {
                    return;
                }
                gridControl = value;
                if (gridControl != null)
                {
                    OnGridControlChanged();
                }
            }
        }

        public string Name { get; set; }

        public BorderStyles BorderStyle { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit() => Apply();

        /// <summary>Applies the view's columns and options to the grid control.</summary>
        protected abstract void Apply();

        protected abstract void OnGridControlChanged();
    }
}
