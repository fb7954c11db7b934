/*
 * Copies two remote game session statuses, finished and started, from a transport object into
 * readonly BLBaseGUID fields that are fixed at construction.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLRemoteGameSessionStatus
    {
        private readonly BLBaseGUID finished;
        private readonly BLBaseGUID started;

        /// <summary>
        /// A null tRemoteGameSessionStatus throws NullReferenceException before either field is
        /// set.
        /// </summary>
        public BLRemoteGameSessionStatus(TRemoteGameSessionStatus tRemoteGameSessionStatus)
        {
            this.finished = new BLBaseGUID(0, tRemoteGameSessionStatus.finished);
            this.started = new BLBaseGUID(0, tRemoteGameSessionStatus.started);
        }

        public BLBaseGUID Finished { get { return finished; } }
        public BLBaseGUID Started { get { return started; } }
    }
}
