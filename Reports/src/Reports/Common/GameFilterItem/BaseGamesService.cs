using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem
{
    /// <summary>
    /// The games of the logged-in server's game catalogue that are of the service's meta types.
    /// </summary>
    internal abstract class BaseGamesService
    {
        protected BaseGamesService(IServer server)
        {
            Server = server;
        }

        protected IServer Server { get; }

        protected BLConstants Constants => SessionDataCache.Instance[Server].Constants;

        protected abstract GameMetaType[] GameMetaTypes { get; }

        public virtual IEnumerable<BLBaseGame> GetGames()
        {
            return SessionDataCache.Instance[Server].GamesConfig.GamesDictionary.Values
                .Where(game => GameMetaTypes.Contains(game.GameMetaType));
        }

        /// <summary>
        /// The games played in one of the wallets (any wallet when none is given) that carry one
        /// of the category options (any when none is given).
        /// </summary>
        public IReadOnlyList<BLBaseGame> GetGamesList(IReadOnlyList<BLBaseGUID> walletIds, IReadOnlyList<BLBaseGUID> gameCategories)
        {
            return GetGames()
                .Where(game => walletIds.Count == 0 || walletIds.Contains(game.Wallet))
                .Where(game => gameCategories.Count == 0 || game.Options.Any(gameCategories.Contains))
                .ToList();
        }

        public IReadOnlyList<BLBaseGame> GetGamesList(BLBaseGUID walletId)
        {
            return GetGames().Where(game => Equals(game.Wallet, walletId)).ToList();
        }
    }
}
