namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Selectors
{
    /// <summary>
    /// A check box row: true checked, false unchecked, null partly checked or undecided.
    /// </summary>
    public abstract class BaseTreeMultiItemViewModel : BaseTreeItemViewModel
    {
        private bool? isSelected = false;

        protected BaseTreeMultiItemViewModel(string value) : base(value)
        {
        }

        /// <summary>
        /// A new value is passed on to <see cref="OnSelected"/>; setting the same value does nothing.
        /// </summary>
        public bool? IsSelected
        {
            get => isSelected;
            set
            {
                if (SetSelected(value))
                {
                    OnSelected(value);
                }
            }
        }

        /// <summary>
        /// Stores the value without passing it on; returns whether it changed.
        /// </summary>
        protected bool SetSelected(bool? value)
        {
            return SetPropertyValue(ref isSelected, value, nameof(IsSelected));
        }

        protected abstract void OnSelected(bool? value);
    }
}
