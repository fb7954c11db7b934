/*
 * Groups wallet ids by currency code for the wallet selectors. Each wallet becomes one entry, or a
 * cash entry and a TM entry when pockets are requested. The first constructor takes the ids of
 * every wallet type with the given attributes from the session data and passes them to the second.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter
{
    /// <summary>
    /// The wallets and their pockets, grouped as the wallet selectors show them: by currency code,
    /// each wallet once, or, with pockets, once for its cash and once for its tournament money.
    /// </summary>
    internal class PocketWalletCategories
    {
        public PocketWalletCategories(WalletAttributes walletAttributes, IServer server, bool withPockets)
            : this(SessionDataCache.Instance[server].GetWalletTypes(walletAttributes).Keys.ToList(), server, withPockets)
        {
        }

        public PocketWalletCategories(IReadOnlyList<BLBaseGUID> walletIds, IServer server, bool withPockets)
        {
            BLSessionData sessionData = SessionDataCache.Instance[server];
            // The single null pocket makes each wallet appear once. With pockets, USD wallets A
            // and B give "A cash", "A TM", "B cash" and "B TM" under the key USD.
            PocketType?[] pockets = withPockets ? new PocketType?[] { PocketType.Cash, PocketType.Tm } : new PocketType?[] { null };
            // Wallets with no currency code share the empty-string key.
            Categories = walletIds
                .GroupBy(wallet => sessionData.GetWalletCurrencyCode(wallet) ?? string.Empty)
                .ToDictionary(group => group.Key, group => (IReadOnlyList<PocketWallet>)group
                    .SelectMany(wallet => pockets.Select(pocket => new PocketWallet(pocket, wallet, GetCaption(sessionData, wallet, pocket))))
                    .ToList());
        }

        public IReadOnlyDictionary<string, IReadOnlyList<PocketWallet>> Categories { get; }

        private static string GetCaption(BLSessionData sessionData, BLBaseGUID wallet, PocketType? pocket)
        {
            // A wallet whose type is unknown is captioned by the text of its id.
            string name = sessionData.GetWalletType(wallet)?.Name ?? wallet.ToString();
            return pocket == null ? name : name + (pocket == PocketType.Tm ? " TM" : " cash");
        }
    }
}
