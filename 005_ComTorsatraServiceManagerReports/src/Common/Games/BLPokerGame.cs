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
        }
    }
}
