/*
 * Multi-selection variant of the search field. The result grid gets a checkbox column, and when
 * ResultContent raises OnAdd, every checked row is collected as T and passed to the Select
 * delegate in one list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Multi {
    internal abstract class FindMultiObjectView<T> : FindObjectView {
        protected FindMultiObjectView(PopupContainerEdit popupContainerEdit)
            : base(popupContainerEdit) {
            // Checkbox column width in pixels.
            ResultContent.GridView.OptionsSelection.CheckBoxSelectorColumnWidth = 20;
            ResultContent.GridView.OptionsSelection.MultiSelect = true;
            ResultContent.GridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
            ResultContent.OnAdd += SelectObjects;
        }

        public Action<IReadOnlyList<T>> Select { private get; set; }


        /// <summary>
        /// GetSelectedRows returns row handles, which GetRow turns into data objects. Cast throws
        /// if a row object is not a T. Select is called without a null check, so it must be set
        /// before OnAdd can fire.
        /// </summary>
        private void SelectObjects() {
            IReadOnlyList<T> objects = ResultContent.GridView.GetSelectedRows()
                .Select(rowHandle => ResultContent.GridView.GetRow(rowHandle))
                .Cast<T>()
                .ToList();

            Select(objects);
        }
    }
}
