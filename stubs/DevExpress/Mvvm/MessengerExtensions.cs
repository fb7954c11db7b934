// Stands in for DevExpress (Mvvm): written from the callers in this project, not the vendor's code.
using System;

namespace DevExpress.Mvvm
{
    /// <summary>Token-free forms of the messenger calls.</summary>
    public static class MessengerExtensions
    {
        public static void Register<TMessage>(this IMessenger messenger, object recipient, Action<TMessage> action)
        {
            messenger.Register(recipient, null, action);
        }

        public static void Send<TMessage>(this IMessenger messenger, TMessage message)
        {
            messenger.Send(message, null);
        }
    }
}
