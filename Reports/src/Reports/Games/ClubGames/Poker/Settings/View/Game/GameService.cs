using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Game
{
    /// <summary>
    /// The games a table group can be played with and what the editor's pages need to know of them:
    /// the game kinds, the wallet a game is played from, the kinds of game that run it twice.
    /// </summary>
    internal class GameService
    {
        private readonly IDictionary<string, BLBaseGame> pokerGames;

        public GameService(IServer server, TableGroupFeatureManagerService featureManagerService, IDictionary<string, BLBaseGame> pokerGames, BLPokerGameTypes pokerGameTypes, BLClubGameTypes clubGameTypes)
        {
            Server = server;
            FeatureManagerService = featureManagerService;
            this.pokerGames = pokerGames;
            PokerGameTypes = pokerGameTypes;
            ClubGameTypes = clubGameTypes;
        }

        public IServer Server { get; }

        public TableGroupFeatureManagerService FeatureManagerService { get; }

        public BLClubGameTypes ClubGameTypes { get; }

        public BLPokerGameTypes PokerGameTypes { get; set; }

        public BLOfcFantasyTypes FantasyTypes { get; set; }

        public BLOfcScoringTypes ScoringTypes { get; set; }

        public BLOfcRoyaltyTypes RoyaltyTypes { get; set; }

        public BLGamesConfig GamesConfig { get; set; }

        public BLGamesConfigOptions GamesConfigOptions { get; set; }

        public Func<BLBaseGUID, BLWalletType> GetWalletTypeFunc { get; set; }

        public BLBaseGUID DefaultWalletId { get; set; }

        public PocketType CashPocketType { get; set; }

        public IReadOnlyList<GameMetaType> AvailableGameMetaTypes { get; set; } = new List<GameMetaType>();

        /// <summary>
        /// The kinds of poker game of the games config (run it twice is offered for each of them).
        /// </summary>
        public ICollection<BLBaseGUID> RunItTwiceGameTypes => GamesConfig.GetGameTypesDictionary().Keys;

        /// <summary>
        /// The games of the available kinds, boost games or the others, by caption.
        /// </summary>
        public IReadOnlyList<BLBaseGame> GetGames(bool boost)
        {
            return pokerGames.Values
                .Where(game => AvailableGameMetaTypes.Contains(game.GameMetaType) && ((game as BLPokerGame)?.Boost ?? false) == boost)
                .OrderBy(game => game.Caption)
                .ToList();
        }

        /// <summary>
        /// The game of this name, or null when the server offers no such game.
        /// </summary>
        public BLBaseGame GetGame(string gameName)
        {
            return gameName != null && pokerGames.TryGetValue(gameName, out var game) ? game : null;
        }

        /// <summary>
        /// The kind of poker game that the game is, or null for a game of another kind.
        /// </summary>
        public BLBaseGUID GetGameType(BLBaseGame game)
        {
            return (game as BLPokerGame)?.GameType;
        }
    }
}
