/*
 * Adds a TGuid playerPosition to all TPokerGameStatistics fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerTableStatisticsByPosition : TPokerGameStatistics
    {
        public TGuid playerPosition;
    }
}
