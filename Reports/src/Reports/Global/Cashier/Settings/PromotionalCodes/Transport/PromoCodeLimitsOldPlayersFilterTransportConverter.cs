/*
 * Turns the transport form of a promotional code's old players limit into its business-logic
 * filter object, through one static Create method that takes the transport and the server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Players.PlayersFilters.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.Transport
{
    /// <summary>
    /// Reads the old players filter of a promotional code's limits.
    /// </summary>
    internal static class PromoCodeLimitsOldPlayersFilterTransportConverter
    {
        public static PromoCodeLimitsOldPlayersFilter Create(TPromoCodeLimitsOldPlayersFilter transport, IServer server)
        {
            return new PromoCodeLimitsOldPlayersFilter();
        }
    }
}
