using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.Games
{
    /// <summary>
    /// A game played at tables of the club (poker, rummy...): it adds the seat limits of a table.
    /// </summary>
    public class BLBaseClubGame : BLBaseGame
    {
        public BLBaseClubGame(TAbstractClubGame game) : base(game)
        {
            MinSeats = game.minSeats;
            MaxSeats = game.maxSeats;
        }

        public int MinSeats { get; }

        public int MaxSeats { get; }
    }
}
