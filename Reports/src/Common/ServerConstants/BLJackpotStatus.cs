using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// The ids of the states of a jackpot.
    /// </summary>
    public class BLJackpotStatus
    {
        public BLJackpotStatus(TJackpotStatus transport)
        {
            Active = new BLBaseGUID(0, transport.active);
        }

        public BLBaseGUID Active { get; }
    }
}
