/*
 * Wraps the three automatic actions of a TRandomPrizeAutomaticActions transport (cancel, nothing,
 * unseal) into get-only BLBaseGUID ids, created once in the constructor with 0L as the first
 * argument.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class RandomPrizeAutomaticActionIds
    {
        public RandomPrizeAutomaticActionIds(TRandomPrizeAutomaticActions transport)
        {
            Cancel = new BLBaseGUID(0L, transport.CANCEL); 
            Nothing = new BLBaseGUID(0L, transport.NOTHING);
            Unseal = new BLBaseGUID(0L, transport.UNSEAL);
        }

        public BLBaseGUID Cancel { get; }
        
        public BLBaseGUID Nothing { get; }
        
        public BLBaseGUID Unseal { get; }
    }
}
