using System;
using System.Collections;
using System.Linq;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value
{
    /// <summary>
    /// View model of a WPF editor hosted as one field of an object layout. The layout reads and
    /// writes the field through GetValue and SetValue, and learns of edits through ValueChanged.
    /// </summary>
    public abstract class LayoutItemValueViewModel<T> : BaseValidateViewModel
    {
        private bool isChanged;

        /// <summary>
        /// Raised on every edit of the value.
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// Whether the value shown differs from the one last set.
        /// </summary>
        public bool IsChanged
        {
            get => isChanged;
            private set => SetPropertyValue(ref isChanged, value);
        }

        public abstract T GetValue();

        public abstract void SetValue(T value);

        /// <summary>
        /// Compares the edited value with the one last set (lists and dictionaries item by item),
        /// then raises ValueChanged.
        /// </summary>
        protected void RaiseValueChangedEvent<TValue>(TValue newValue, TValue oldValue)
        {
            IsChanged = !AreEqual(newValue, oldValue);
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected void ResetChanged()
        {
            IsChanged = false;
        }

        private static bool AreEqual(object first, object second)
        {
            if (first is IEnumerable firstItems && !(first is string) && second is IEnumerable secondItems)
            {
                return firstItems.Cast<object>().SequenceEqual(secondItems.Cast<object>());
            }

            return Equals(first, second) || (IsEmpty(first) && IsEmpty(second));
        }

        private static bool IsEmpty(object value)
        {
            return value == null || (value is IEnumerable items && !items.Cast<object>().Any());
        }
    }
}
