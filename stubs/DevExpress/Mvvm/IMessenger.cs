// Stands in for DevExpress (Mvvm): written from the callers in this project, not the vendor's code.
using System;

namespace DevExpress.Mvvm
{
    /// <summary>Delivers messages between objects that do not hold references to each other.</summary>
    public interface IMessenger
    {
        void Register<TMessage>(object recipient, Action<TMessage> action);

        void Register<TMessage>(object recipient, object token, Action<TMessage> action);

        void Send<TMessage>(TMessage message);

        void Send<TMessage>(TMessage message, object token);

        void Unregister(object recipient);
    }
}
