using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// The ids of the kinds of jackpots.
    /// </summary>
    public class BLJackpotType
    {
        public BLJackpotType(TJackpotType transport)
        {
            BadBeat = new BLBaseGUID(0, transport.badBeat);
        }

        public BLBaseGUID BadBeat { get; }
    }
}
