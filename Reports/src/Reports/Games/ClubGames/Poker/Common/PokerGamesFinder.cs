using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common
{
    /// <summary>
    /// Finds the games of the service by wallet, and the wallets of the given kinds that have games.
    /// </summary>
    internal class PokerGamesFinder
    {
        private readonly BaseGamesService gamesService;
        private readonly WalletAttributes walletAttributes;
        private readonly IServer server;

        public PokerGamesFinder(BaseGamesService gamesService, WalletAttributes walletAttributes, IServer server)
        {
            this.gamesService = gamesService;
            this.walletAttributes = walletAttributes;
            this.server = server;
        }

        public IReadOnlyDictionary<BLBaseGUID, BLWalletType> GetWalletsDictionary()
        {
            return SessionDataCache.Instance[server].GetWalletTypes(walletAttributes)
                .Where(pair => gamesService.GetGamesList(pair.Key).Any())
                .ToDictionary(pair => pair.Key, pair => pair.Value);
        }

        public IDictionary<string, BLBaseGame> GetGamesDictionary(BLBaseGUID walletId)
        {
            return gamesService.GetGamesList(walletId).ToDictionary(game => game.Name);
        }

        /// <summary>
        /// The previous game while the wallet still offers it, else the wallet's first game (null
        /// when it has none).
        /// </summary>
        public string GetGameName(BLBaseGUID walletId, string prevGameName)
        {
            IReadOnlyList<BLBaseGame> games = gamesService.GetGamesList(walletId);
            return games.Any(game => game.Name == prevGameName) ? prevGameName : games.FirstOrDefault()?.Name;
        }
    }
}
