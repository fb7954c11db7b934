// Stands in for DevExpress (Mvvm): written from the callers in this project, not the vendor's code.
using System;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.Mvvm
{
    /// <summary>
    /// Messenger holding its recipients weakly: a handler is called for every sent message whose
    /// type is assignable to the registered type and whose token equals the registered token.
    /// </summary>
    public class Messenger : IMessenger
    {
        private static IMessenger defaultMessenger;
        private readonly List<Registration> registrations = new List<Registration>();

        public static IMessenger Default
        {
            get => defaultMessenger ?? (defaultMessenger = new Messenger());
            set => defaultMessenger = value;
        }

        public void Register<TMessage>(object recipient, Action<TMessage> action) => Register(recipient, null, action);

        public void Send<TMessage>(TMessage message) => Send(message, null);

        public void Register<TMessage>(object recipient, object token, Action<TMessage> action)
        {
            lock (registrations)
            {
                registrations.Add(new Registration(recipient, token, typeof(TMessage), message => action((TMessage)message)));
            }
        }

        public void Send<TMessage>(TMessage message, object token)
        {
            List<Registration> targets;
            lock (registrations)
            {
                registrations.RemoveAll(r => !r.Recipient.IsAlive);
                // This stub always delivers messages of derived types. DevExpress delivers them
                // only to handlers registered with receiveInheritedMessages set, and its short
                // Register overloads leave that flag off.
                targets = registrations.Where(r => Equals(r.Token, token) && r.MessageType.IsAssignableFrom(typeof(TMessage))).ToList();
            }
            foreach (var registration in targets)
            {
                registration.Action(message);
            }
        }

        public void Unregister(object recipient)
        {
            lock (registrations)
            {
                registrations.RemoveAll(r => !r.Recipient.IsAlive || ReferenceEquals(r.Recipient.Target, recipient));
            }
        }

        private sealed class Registration
        {
            public Registration(object recipient, object token, Type messageType, Action<object> action)
            {
                Recipient = new WeakReference(recipient);
                Token = token;
                MessageType = messageType;
                Action = action;
            }

            public WeakReference Recipient { get; }
            public object Token { get; }
            public Type MessageType { get; }
            public Action<object> Action { get; }
        }
    }
}
