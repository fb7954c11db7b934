/*
 * Wraps the transport's IMPORTANT and NORMAL values into two get-only BLBaseGUID ids, created in
 * the constructor with 0L as the first argument.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class PlayerAttributeImportanceIds
    {
        public PlayerAttributeImportanceIds(TPlayerAttributeImportance transport)
        {
            Important = new BLBaseGUID(0L, transport.IMPORTANT);
            Normal = new BLBaseGUID(0L, transport.NORMAL);
        }

        public BLBaseGUID Important { get; }

        public BLBaseGUID Normal { get; }
    }
}
