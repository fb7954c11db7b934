/*
 * Bindable list or combo entry whose Key is fixed at construction. Value, IsEnabled and IsVisible
 * are changed through BaseViewModel.SetPropertyValue.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Items
{
    /// <summary>
    /// A keyed list or combo entry: the key is the value picked, Value the caption shown.
    /// </summary>
    public class ItemViewModel<TKey> : BaseViewModel, IItemViewModel
    {
        private string value;
        private bool isEnabled;
        private bool isVisible;

        /// <summary>
        /// The constructor writes the backing fields directly rather than going through the
        /// property setters.
        /// </summary>
        public ItemViewModel(TKey key, string value, bool isEnabled = true, bool isVisible = true)
        {
            Key = key;
            this.value = value;
            this.isEnabled = isEnabled;
            this.isVisible = isVisible;
        }

        public TKey Key { get; }

        public string Value
        {
            get => value;
            set => SetPropertyValue(ref this.value, value);
        }

        public bool IsEnabled
        {
            get => isEnabled;
            set => SetPropertyValue(ref isEnabled, value);
        }

        public bool IsVisible
        {
            get => isVisible;
            set => SetPropertyValue(ref isVisible, value);
        }

        public override string ToString()
        {
            // Controls that show an item by ToString display its caption, and a null Value gives
            // null here.
            return Value;
        }
    }
}
