/*
 * Holds two BLBaseGUID values, Cash and GB, which the constructor builds from a transport pocket
 * type object and which stay fixed afterwards.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLPromoWalletPocketType
    {
        /// <summary>
        /// A null argument throws NullReferenceException at the first member access.
        /// </summary>
        public BLPromoWalletPocketType(TPromoWalletPocketType promoWalletPocketType)
        {
            Cash = new BLBaseGUID(0, promoWalletPocketType.CASH);
            GB = new BLBaseGUID(0, promoWalletPocketType.GB);
        }

        public BLBaseGUID Cash
        {
            get;
        }
        public BLBaseGUID GB
        {
            get;
        }
    }
}
