// Stands in for DevExpress (Mvvm.UI.Interactivity): written from the callers in this project, not the vendor's code.
using System;
using System.Windows;

namespace DevExpress.Mvvm.UI.Interactivity
{
    /// <summary>Behaviour that adds logic to an element while attached to it.</summary>
    public abstract class Behavior<T> : DependencyObject where T : DependencyObject
    {
        public T AssociatedObject { get; private set; }

        public bool IsAttached => AssociatedObject != null;

        public void Attach(T element)
        {
            if (IsAttached)
            {
                throw new InvalidOperationException("The behavior is already attached.");
            }
            AssociatedObject = element ?? throw new ArgumentNullException(nameof(element));
            OnAttached();
        }

        public void Detach()
        {
            if (!IsAttached)
            {
                return;
            }
            OnDetaching();
            AssociatedObject = null;
        }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }
    }
}
