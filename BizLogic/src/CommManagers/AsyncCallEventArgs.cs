using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.CommManagers
{
    /// <summary>
    /// Outcome of a server call: the business objects of the answer, or the logic errors by which
    /// the server refused it, or the error that kept it from being made.
    /// </summary>
    public class AsyncCallEventArgs : EventArgs
    {
        private static readonly IReadOnlyList<object> NoObjects = new object[0];
        private static readonly IReadOnlyList<BLLogicError> NoErrors = new BLLogicError[0];

        public AsyncCallEventArgs(IReadOnlyList<object> objects, IReadOnlyList<object> changedObjects, long totalRecords, string queryId)
        {
            Objects = objects ?? NoObjects;
            ChangedObjects = changedObjects ?? NoObjects;
            TotalRecords = totalRecords;
            QueryId = queryId;
            LogicErrors = NoErrors;
        }

        public AsyncCallEventArgs(IReadOnlyList<BLLogicError> logicErrors)
            : this(null, null, 0, null)
        {
            LogicErrors = logicErrors ?? NoErrors;
        }

        public AsyncCallEventArgs(Exception error)
            : this(null, null, 0, null)
        {
            Error = error;
        }

        public IReadOnlyList<object> Objects { get; }

        /// <summary>
        /// Objects that the call changed besides those it returns.
        /// </summary>
        public IReadOnlyList<object> ChangedObjects { get; }

        /// <summary>
        /// Number of rows the query has in all its pages.
        /// </summary>
        public long TotalRecords { get; }

        public string QueryId { get; }

        public IReadOnlyList<BLLogicError> LogicErrors { get; }

        public Exception Error { get; }

        /// <summary>
        /// True when the server answered and accepted the call.
        /// </summary>
        public bool IsLoaded => Error == null && LogicErrors.Count == 0;
    }
}
