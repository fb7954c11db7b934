using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.CommManagers
{
    /// <summary>
    /// A server call made at once: the business objects its answer built stay with it.
    /// </summary>
    public abstract class BaseMethodCall
    {
        /// <summary>
        /// The objects of the last answer; empty before the call.
        /// </summary>
        public IReadOnlyList<object> ReturnedObjects { get; protected set; } = new object[0];

        /// <summary>
        /// Makes the call and waits for its answer; a failed call throws its error.
        /// </summary>
        public abstract AsyncCallEventArgs Call();

        /// <summary>
        /// Makes the call without waiting; CallCompleted tells when it succeeded.
        /// </summary>
        public abstract void StartAsync();

        /// <summary>
        /// Raised once a call started by StartAsync has its answer, which ReturnedObjects then holds.
        /// </summary>
        public event Action<BaseMethodCall> CallCompleted;

        protected bool HasCallCompletedHandlers => CallCompleted != null;

        protected void OnCallCompleted()
        {
            CallCompleted?.Invoke(this);
        }
    }
}
