using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Container of price types id's.
    /// </summary>
    public class PriceTypeIds
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public PriceTypeIds(TPriceTypes transport)
        {
            // Dia is also used as a name in ProductTypeIds, but that is a different transport
            // field, and the two values must not be mixed.
            Dia = new BLBaseGUID(0L, transport.DIA);
            AppStore = new BLBaseGUID(0L, transport.APP_STORE);
            // AppStore and PlayStore each get their own server id.
            PlayStore = new BLBaseGUID(0L, transport.PLAY_STORE);
        }

        /// <summary>
        /// Id of dia price type.
        /// </summary>
        public BLBaseGUID Dia { get; }

        /// <summary>
        /// Id of app store price type.
        /// </summary>
        public BLBaseGUID AppStore { get; }

        /// <summary>
        /// Id of play store price type.
        /// </summary>
        public BLBaseGUID PlayStore { get; }
    }
}
