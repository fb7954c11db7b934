namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter
{
    /// <summary>
    /// The wallets and their pockets, grouped as the wallet selectors show them.
    /// </summary>
    internal class PocketWalletCategories
    {
    }
}
