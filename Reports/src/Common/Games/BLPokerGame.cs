using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.Games
{
    /// <summary>
    /// A poker game of the server's games config.
    /// </summary>
    public class BLPokerGame : BLBaseClubGame
    {
        public BLPokerGame(TPokerGame game) : base(game)
        {
            Boost = game.boost;
            GameType = new BLBaseGUID(0L, game.pokerGameType);
        }

        /// <summary>
        /// Whether the game is played at boost tables.
        /// </summary>
        public bool Boost { get; }

        /// <summary>
        /// The kind of poker game, an id of the games config's game types.
        /// </summary>
        public BLBaseGUID GameType { get; }
    }
}
