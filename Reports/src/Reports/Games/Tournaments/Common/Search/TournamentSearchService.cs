/*
 * Runs one server search for tournament runs or settings and turns the result into rows. Find
 * builds the filter through the subclass, makes the call, keeps only items whose cost wallet is
 * missing or among the wallet types with the given attributes, turns them into rows, then both
 * raises OnFound and returns the result. Subclasses supply only the method id, the filter and the
 * row factory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search
{
    /// <summary>
    /// Finds, by the caption mask, the tournaments or settings of the given kinds and statuses
    /// whose cost is in a wallet of the given attributes.
    /// </summary>
    internal abstract class TournamentSearchService<TFound, TRow> : IFindSingleObjectService<TRow>
        where TFound : BLBaseFoundTournament
    {
        private readonly WalletAttributes walletAttributes;

        protected TournamentSearchService(WalletAttributes walletAttributes, IServer server)
        {
            this.walletAttributes = walletAttributes;
            Server = server;
        }

        public event Action<bool, int, IReadOnlyList<TRow>> OnFound;

        protected IServer Server { get; }

        public ServerFormatProvider ServerFormatProvider => SessionDataCache.Instance[Server].ServerFormatProvider as ServerFormatProvider;

        public async Task<FindObjects<TRow>> Find(string mask)
        {
            // A null mask is sent as an empty string.
            AsyncCallEventArgs result = await SimplifiedServiceCall.AsyncCallTask(MethodId, Server, new[] { CreateFilter(mask ?? string.Empty) }, typeof(TFound));
            var found = new FindObjects<TRow>();
            if (result.IsLoaded)
            {
                IReadOnlyList<TFound> all = result.Objects.OfType<TFound>().ToList();
                IDictionary<BLBaseGUID, BLWalletType> wallets = SessionDataCache.Instance[Server].GetWalletTypes(walletAttributes);
                // An item whose cost has no wallet is always kept.
                List<TRow> rows = all.Where(item => item.Cost.Wallet == null || wallets.ContainsKey(item.Cost.Wallet)).Select(CreateRow).ToList();
                // Dropped items are taken off the server's total. With 50 total, 20 loaded and 15
                // kept: 50 - 5 = 45. The Max keeps the count from falling below the rows actually
                // held.
                found = new FindObjects<TRow>(rows, Math.Max(rows.Count, (int)result.TotalRecords - (all.Count - rows.Count)));
            }
            // Subscribers are told even when the call did not load, with the empty result.
            OnFound?.Invoke(found.IsLoaded, found.TotalCount, found.Objects);
            return found;
        }

        protected abstract MethodId MethodId { get; }

        protected abstract object CreateFilter(string mask);

        protected abstract TRow CreateRow(TFound found);
    }
}
