/*
 * Adds a TGuid player position list to every TPokerGameStatisticsFilter criterion.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerTableStatisticsByPositionFilter : TPokerGameStatisticsFilter
    {
        public TGuid[] playerPositions;
    }
}
