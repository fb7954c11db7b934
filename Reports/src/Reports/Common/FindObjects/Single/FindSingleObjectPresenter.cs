/*
 * Presenter for a search field that resolves to exactly one object. It plugs into the view's
 * Select and IsSelected, passes the typed mask to the service on Find, and picks the result
 * directly when a loaded search returns exactly one object. Other results go to the base class.
 * Select moves the state between Initial and Selected. SetSelectedState pushes the selection into
 * the view and raises SelectionChanged, and Delete clears the selection before the base handling.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single {
    internal class FindSingleObjectPresenter<T> : FindObjectPresenter<T> where T : class {
        /// <summary>
        /// Once EnableEmpty sets it, it is never reset, and EditValueChanged stops toggling the
        /// find button.
        /// </summary>
        private bool enableEmpty;

        public FindSingleObjectPresenter(IFindSingleObjectView<T> view, IFindSingleObjectService<T> service)
            : base(view, service) {
            view.Select = Select;
            // Feeds the view's validation rule: valid only while an object is held.
            view.IsSelected = () => Selected != null;
        }


        public T Selected { get; private set; }

        public Action SelectionChanged { get; set; }


        private IFindSingleObjectView<T> View {
            get { return (IFindSingleObjectView<T>)view; }
        }

        private IFindSingleObjectService<T> Service {
            get { return (IFindSingleObjectService<T>)service; }
        }


        /// <summary>
        /// Lets a search run with a blank mask, so it enables the find button at once.
        /// </summary>
        public void EnableEmpty() {
            enableEmpty = true;
            view.FindEnabled = true;
        }

        public void SetReadOnly() {
            view.AllowDelete = false;
        }

        /// <summary>
        /// Passing null returns the state to Initial.
        /// </summary>
        public void Select(T selected) {
            Selected = selected;
            State = Selected != null ? States.Selected : States.Initial;
        }


        protected override void Find() {
            base.Find();
            Service.Find(view.Mask);
        }

        protected override void Delete() {
            if (State == States.Selected) {
                // Only a held selection is cleared and announced; in other states only base.Delete
                // runs.
                Selected = default(T);
                if (SelectionChanged != null) { SelectionChanged(); }
            }

            base.Delete();
        }

        protected override void EditValueChanged() {
            // Example: a mask of "  " disables the find button, and "ab" enables it, unless
            // EnableEmpty was called.
            if (!enableEmpty) { view.FindEnabled = !string.IsNullOrWhiteSpace(view.Mask); }
            base.EditValueChanged();
        }

        protected override void OnFound(bool isLoaded, int total, IReadOnlyList<T> objects) {
            // Results that arrive when State is not Finding, such as after a delete or a
            // selection, are dropped.
            if (State != States.Finding) { return; }

            // With exactly one loaded result it is selected without showing the list. Zero
            // results, two or more, or an incomplete load go to the base class.
            if (isLoaded && objects.Count == 1) {
                Select(objects.First());
                return;
            }

            base.OnFound(isLoaded, total, objects);
        }

        protected override void SetSelectedState() {
            base.SetSelectedState();

            View.Selected = Selected;

            if (SelectionChanged != null) { SelectionChanged(); }
        }
    }
}
