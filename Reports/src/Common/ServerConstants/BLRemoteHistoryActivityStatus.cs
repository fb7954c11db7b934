/*
 * Holds two remote history activity statuses, complete and error, which are copied from a
 * transport object into readonly BLBaseGUID fields at construction.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLRemoteHistoryActivityStatus
    {
        private readonly BLBaseGUID complete;
        private readonly BLBaseGUID error;

        /// <summary>
        /// A null remoteHistoryActivityStatus throws NullReferenceException, and both fields are
        /// fixed once this returns.
        /// </summary>
        public BLRemoteHistoryActivityStatus(TRemoteHistoryActivityStatus remoteHistoryActivityStatus)
        {
            this.complete = new BLBaseGUID(0, remoteHistoryActivityStatus.complete);
            this.error = new BLBaseGUID(0, remoteHistoryActivityStatus.error);
        }

        public BLBaseGUID Complete { get { return complete; } }
        public BLBaseGUID Error { get { return error; } }
    }
}
