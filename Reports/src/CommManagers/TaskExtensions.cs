using System;
using System.Threading;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.Logging;

namespace Com.Torsatra.ServiceManager.CommManagers
{
    public static class TaskExtensions
    {
        /// <summary>
        /// Hands the task's result to the continuation on the caller's thread (its synchronization
        /// context, when it has one); a task that failed is logged and the continuation not run.
        /// </summary>
        public static Task HandledContinueWith<T>(this Task<T> task, Action<T> continuation)
        {
            TaskScheduler scheduler = SynchronizationContext.Current != null ? TaskScheduler.FromCurrentSynchronizationContext() : TaskScheduler.Current;
            return task.ContinueWith(done =>
            {
                if (done.IsFaulted)
                    Logger.Instance.GetLog("CommManagers").error("A call's continuation was not run", done.Exception);
                else if (!done.IsCanceled)
                    continuation(done.Result);
            }, scheduler);
        }
    }
}
