using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates
{
    /// <summary>
    /// One rate step of a set: comp points of the comp-points wallet against money of the set's
    /// wallet.
    /// </summary>
    class BLCompPointsExchangeRateItem
    {
        public BLCompPointsExchangeRateItem(BLBaseGUID compPointsWalletId, BLBaseGUID walletId)
        {
            CompPointsWalletId = compPointsWalletId;
            WalletId = walletId;
        }

        public BLBaseGUID CompPointsWalletId { get; }

        public BLBaseGUID WalletId { get; }
    }
}
