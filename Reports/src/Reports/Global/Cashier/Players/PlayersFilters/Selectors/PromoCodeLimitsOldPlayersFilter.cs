namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Players.PlayersFilters.Selectors
{
    /// <summary>
    /// The filter of already registered players that a promotional code is limited to; the
    /// server sends it with no conditions of its own.
    /// </summary>
    internal class PromoCodeLimitsOldPlayersFilter
    {
    }
}
