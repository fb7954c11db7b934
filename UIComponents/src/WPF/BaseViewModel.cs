using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF
{
    /// <summary>
    /// Base of the WPF view models: property change notification for the bindings.
    /// </summary>
    public abstract class BaseViewModel : INotifyPropertyChanged
    {
        private bool isReadOnly;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Whether the views bound to this view model only show it.
        /// </summary>
        public bool IsReadOnly
        {
            get => isReadOnly;
            set => SetPropertyValue(ref isReadOnly, value);
        }

        /// <summary>
        /// Stores the value and raises PropertyChanged only when it differs from the stored one.
        /// Returns whether the value changed.
        /// </summary>
        protected bool SetPropertyValue<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected bool SetPropertyValue<T>(ref T field, T value, Expression<Func<T>> property)
        {
            return SetPropertyValue(ref field, value, ((MemberExpression)property.Body).Member.Name);
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
