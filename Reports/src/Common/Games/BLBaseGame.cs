using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.Games
{
    /// <summary>
    /// A game of the server's games config: its name, the caption shown for it and the wallet it
    /// is played from.
    /// </summary>
    public class BLBaseGame
    {
        public BLBaseGame(TAbstractGame game)
        {
            Guid = TLConverterBase.GetBaseGUID(game.guid);
            Name = game.name;
            Caption = game.caption;
            Wallet = TLConverterBase.GetBaseGUID(game.wallet);
            Options = TLConverterBase.GetGUIDsList(game.options);
            GameMetaType = game is TOFCPokerGame ? GameMetaType.ChinesePoker
                : game is TPokerGame ? GameMetaType.Poker
                : game is TRummyGame ? GameMetaType.Club
                : game is TCasinoGame ? GameMetaType.Casino
                : game is TRemoteGame ? GameMetaType.Remote
                : GameMetaType.None;
        }

        public BLBaseGUID Guid { get; }

        public string Name { get; }

        public string Caption { get; }

        public BLBaseGUID Wallet { get; }

        /// <summary>
        /// The game's options (lobby kinds, jackpots...), as ids of the server's games config options.
        /// </summary>
        public IReadOnlyList<BLBaseGUID> Options { get; }

        /// <summary>
        /// The kind of game, from the game's transport type.
        /// </summary>
        public GameMetaType GameMetaType { get; }

        public override string ToString()
        {
            return Caption;
        }
    }
}
