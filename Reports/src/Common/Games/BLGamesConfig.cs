/*
 * Turns the server's games configuration into lookup tables: every game by name, poker, rummy and
 * casino games also in tables of their own, every remote game by id across all remote systems, and
 * the poker game types by id. When the meta type constants are given, it also builds the captions
 * of the kinds of games. All tables are filled once in the constructor, and a null config or null
 * arrays leave them empty. The remote-game queries then filter the id table by the wallets games
 * are played from.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.Games
{
    /// <summary>
    /// The games the server offers, by name: all of them, and those of each kind.
    /// </summary>
    public class BLGamesConfig
    {
        private readonly IDictionary<BLBaseGUID, string> gameTypesDictionary;

        /// <summary>
        /// The kinds of games are named only when the constants give their ids.
        /// </summary>
        public BLGamesConfig(TGamesConfig config, BLGameMetaTypes gameMetaTypes = null)
        {
            // Without the constants, GameMetaTypesDictionary stays the empty dictionary set by its
            // initializer.
            if (gameMetaTypes != null)
                GameMetaTypesDictionary = new GameMetaTypeEnumConverter(gameMetaTypes).ConvertDictionary((config?.gameMetaTypes ?? new TGameMetaType[0])
                    .Select(type => new KeyValuePair<BLBaseGUID, string>(TLConverterBase.GetBaseGUID(type.guid), type.name)));
            // ToDictionary throws if two game types share a guid; in the game tables below, a
            // later entry overwrites an earlier one instead.
            gameTypesDictionary = (config?.gameTypes ?? new TGameType[0])
                .ToDictionary(type => TLConverterBase.GetBaseGUID(type.guid), type => type.caption);
            foreach (TAbstractGame game in config?.games ?? new TAbstractGame[0])
            {
                // Poker games are checked first so they become BLPokerGame; other club games
                // become BLBaseClubGame, and the rest become BLBaseGame.
                BLBaseGame blGame = game is TPokerGame pokerGame ? new BLPokerGame(pokerGame)
                    : game is TAbstractClubGame clubGame ? new BLBaseClubGame(clubGame) : new BLBaseGame(game);
                // Keyed by name, so a second game with the same name replaces the first in every
                // table it enters. The kind tables hold the same BLBaseGame object as this one.
                GamesDictionary[game.name] = blGame;
                if (game is TPokerGame)
                    PokerGamesDictionary[game.name] = blGame;
                if (game is TRummyGame)
                    RummyGamesDictionary[game.name] = blGame;
                if (game is TCasinoGame)
                    CasinoGamesDictionary[game.name] = blGame;
            }
            foreach (TRemoteSystemGames remoteSystem in config?.remoteSystemGames ?? new TRemoteSystemGames[0])
            {
                var systemGames = new BLRemoteSystemGames(remoteSystem);
                RemoteSystemGamesDictionary[TLConverterBase.GetBaseGUID(remoteSystem.guid)] = systemGames;
                foreach (var game in systemGames.Games)
                    RemoteGamesDictionary[game.Key] = game.Value;
            }
        }

        public IReadOnlyDictionary<GameMetaType, string> GameMetaTypesDictionary { get; } = new Dictionary<GameMetaType, string>();

        public IDictionary<string, BLBaseGame> GamesDictionary { get; } = new Dictionary<string, BLBaseGame>();

        public IDictionary<string, BLBaseGame> PokerGamesDictionary { get; } = new Dictionary<string, BLBaseGame>();

        public IDictionary<string, BLBaseGame> RummyGamesDictionary { get; } = new Dictionary<string, BLBaseGame>();

        public IDictionary<string, BLBaseGame> CasinoGamesDictionary { get; } = new Dictionary<string, BLBaseGame>();

        public IDictionary<BLBaseGUID, BLRemoteSystemGames> RemoteSystemGamesDictionary { get; } = new Dictionary<BLBaseGUID, BLRemoteSystemGames>();

        public IDictionary<BLBaseGUID, BLRemoteGame> RemoteGamesDictionary { get; } = new Dictionary<BLBaseGUID, BLRemoteGame>();

        /// <summary>
        /// The kinds of poker game (Hold'em, Omaha...) by id, with their captions.
        /// </summary>
        public IDictionary<BLBaseGUID, string> GetGameTypesDictionary()
        {
            // Returns a copy, so callers can change it without touching this config.
            return new Dictionary<BLBaseGUID, string>(gameTypesDictionary);
        }

        /// <summary>
        /// The remote games played from one of the wallets.
        /// </summary>
        public IDictionary<BLBaseGUID, BLRemoteGame> GetRemoteGamesDictionary(IEnumerable<BLBaseGUID> walletIds)
        {
            return GetRemoteGamesDictionary(RemoteGamesDictionary.Keys, walletIds);
        }

        /// <summary>
        /// Those of the given remote games that are played from one of the wallets.
        /// </summary>
        public IDictionary<BLBaseGUID, BLRemoteGame> GetRemoteGamesDictionary(IEnumerable<BLBaseGUID> gameIds, IEnumerable<BLBaseGUID> walletIds)
        {
            var wallets = new HashSet<BLBaseGUID>(walletIds);
            // Ids missing from the table are skipped rather than failing. For example, ids {A, B}
            // with only A known and A's Wallet among walletIds gives {A}. ToDictionary throws if
            // gameIds repeats an id that passes both filters.
            return gameIds.Where(RemoteGamesDictionary.ContainsKey).Select(id => RemoteGamesDictionary[id])
                .Where(game => wallets.Contains(game.Wallet)).ToDictionary(game => game.Guid);
        }
    }
}
