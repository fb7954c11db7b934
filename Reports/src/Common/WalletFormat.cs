using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    /// <summary>
    /// Read-only display settings for one pocket of one wallet, copied from the server format.
    /// </summary>
    public class WalletFormat : IMoneyFormat
    {
        /// <summary>
        /// The pocket id is read through the server's pocket codes; with none known PocketType is null.
        /// </summary>
        public WalletFormat(TWalletFormat format, BLWalletPocket walletPocket)
        {
            Guid = TLConverterBase.GetBaseGUID(format.wallet);
            PocketType = walletPocket?.GetPocketType(TLConverterBase.GetBaseGUID(format.pocket));
            CurrencyCode = format.currencyCode;
            FractionDigitsForShow = format.fractionDigitsForShow;
            SpaceRequired = format.spaceRequired;
            Suffix = format.suffix;
            Symbol = format.symbol;
            SymbolPrecedesAmount = format.symbolPrecedesAmount;
        }

        public BLBaseGUID Guid { get; }
        public PocketType? PocketType { get; }
        public string CurrencyCode { get; }
        public int FractionDigitsForShow { get; }
        public bool SpaceRequired { get; }
        public string Suffix { get; }
        public string Symbol { get; }
        public bool SymbolPrecedesAmount { get; }
    }
}
