using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    /// <summary>
    /// The display formats and codes of a server's wallets and their pockets.
    /// </summary>
    public interface IWalletFormatProvider
    {
        WalletFormat GetWalletFormat(PocketType? pocketType, BLBaseGUID walletId);

        string GetWalletCurrencyCode(BLBaseGUID walletId);

        string GetPocketWalletCurrencyCode(PocketType? pocketType, BLBaseGUID walletId);
    }
}
